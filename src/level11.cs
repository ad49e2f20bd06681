/// <summary>
/// Level 11's spawn data (scene values).
/// </summary>
public class level11 : LevelSpawns {
}
