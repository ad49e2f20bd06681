/// <summary>
/// Level 17's spawn data (scene values).
/// </summary>
public class level17 : LevelSpawns {
}
