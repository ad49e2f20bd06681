/// <summary>
/// Level 4's spawn data (scene values).
/// </summary>
public class level4 : LevelSpawns {
}
