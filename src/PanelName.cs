/// <summary>
/// Panel ids; each name is also the child that GetObj looks up.
/// </summary>
public enum PanelName
{
    ChoiceLevelPanel,
    ShowSectionQuestionPanel,
    GamePanel,
    QuestionPanel,
    StageStrart,
}
