/// <summary>
/// Level 1's spawn data (scene values).
/// </summary>
public class level1 : LevelSpawns {
}
