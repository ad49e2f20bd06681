/// <summary>
/// Level 6's spawn data (scene values).
/// </summary>
public class level6 : LevelSpawns {
}
