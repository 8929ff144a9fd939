/*
 * Builds the scene by hand and drives it as the engine would: a UIManager with one child panel per
 * PanelName, a StageStrart title, and one button tile per stage-1 section in 1.json. Each tile's
 * Question gets its id and is set up, then is clicked when its button is enabled. After each tile
 * the texts, image states and CurrentSectionId are printed, and at the end the open panels and the
 * stage title.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

// Does the engine's part: lays out the scene and a tile per section, and clicks each tile.
public static class Program
{
    /// <summary>
    /// Parents through SetParent so that Transform.Find on the parent can later locate the child by
    /// this name.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    public static void Main()
    {
        UIManager manager = new GameObject("UIManager").AddComponent<UIManager>();
        foreach (PanelName panelName in Enum.GetValues<PanelName>())
        {
            // Only ChoiceLevelPanel and ShowSectionQuestionPanel, the values not after
            // ShowSectionQuestionPanel, start active.
            Child(manager.gameObject, panelName.ToString()).SetActive(panelName <= PanelName.ShowSectionQuestionPanel);
        }
        GameObject stageStrart = manager.GetObj(PanelName.StageStrart);
        stageStrart.AddComponent<StageStrart>();
        Text stageText = Child(stageStrart, "TitleText").AddComponent<Text>();
        manager.CurrentJsonId = manager.CurrentStageId = 1;

        // Counts the entries of the first top-level array, which holds stage 1's sections; for
        // [[a,b,c],[d]] it gives 3.
        int sectionCount = JArray.Parse(File.ReadAllText(Application.streamingAssetsPath + "/1.json"))[0].Count();
        for (int questionId = 1; questionId <= sectionCount; questionId++)
        {
            GameObject tile = Child(manager.GetObj(PanelName.ShowSectionQuestionPanel), "Question");
            Button button = tile.AddComponent<Button>();
            Question question = tile.AddComponent<Question>();
            Text title = Child(tile, "TitleText").AddComponent<Text>();
            Text content = Child(tile, "Conent").AddComponent<Text>();
            GameObject lockImage = Child(tile, "LockImage").AddComponent<Image>().gameObject;
            GameObject prefectImage = Child(tile, "PrefectImage").AddComponent<Image>().gameObject;
            question.questionId = questionId;
            question.Init();
            question.ChangeContentText();
            question.ChangeQuestionImage();
            if (button.enabled)
            {
                button.onClick.Invoke();
            }
            Console.WriteLine(title.text + " " + content.text + " lock:" + lockImage.activeSelf + " perfect:" + prefectImage.activeSelf + " section:" + manager.CurrentSectionId);
        }
        Console.WriteLine("open: " + string.Join(" ", Enum.GetValues<PanelName>().Where(panelName => manager.GetObj(panelName).activeSelf)));
        Console.WriteLine(stageText.text);
    }
}
