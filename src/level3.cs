/// <summary>
/// Level 3's spawn data (scene values).
/// </summary>
public class level3 : LevelSpawns {
}
