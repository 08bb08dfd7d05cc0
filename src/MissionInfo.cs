/// <summary>
/// One level's title and the prizes for its three objectives.
/// </summary>
[System.Serializable]
public class MissionInfo
{
    public string _title;
    public int _objective1Prize;
    public int _objective2Prize;
    public int _objective3Prize;
}
