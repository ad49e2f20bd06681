/// <summary>
/// Level 7's spawn data (scene values).
/// </summary>
public class level7 : LevelSpawns {
}
