/// <summary>
/// Level 9's spawn data (scene values).
/// </summary>
public class level9 : LevelSpawns {
}
