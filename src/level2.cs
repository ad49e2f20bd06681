/// <summary>
/// Level 2's spawn data (scene values).
/// </summary>
public class level2 : LevelSpawns {
}
