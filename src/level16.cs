/// <summary>
/// Level 16's spawn data (scene values).
/// </summary>
public class level16 : LevelSpawns {
}
