/// <summary>
/// Level 12's spawn data (scene values).
/// </summary>
public class level12 : LevelSpawns {
}
