/// <summary>
/// 小关卡数据
/// </summary>
public class Section
{
    public string sectionName;
    public bool isSectionOpen;
    public bool isPrefect;
}
