/*
 * Drives one level button on a level-select screen. Init caches the child texts and images, labels
 * the button and disables it. ChangeQuestionImage and ChangeContentText read this section's open
 * flag, perfect flag and name from UIManager for the current stage and JSON id. A click records
 * the section id and swaps the open panels. Init must run first, because every other method uses
 * the references it caches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Question : MonoBehaviour
{
    Text titleText;
    Text content;
    Image lockImage;
    Image prefectImage;
    Button questionBtn;

    [HideInInspector]
    public int questionId;


    public void Init()
    {
        // Each child name must match exactly, because Find returns null for a missing child and
        // GetComponent on that null throws.
        titleText= this.transform.Find("TitleText").GetComponent<Text>();
        // Set questionId before Init, since the title is built only here; for example, 3 gives
        // "QUESTION.3".
        titleText.text = "QUESTION." + questionId;
        content = this.transform.Find("Conent").GetComponent<Text>();
        lockImage = this.transform.Find("LockImage").GetComponent<Image>();
        prefectImage = this.transform.Find("PrefectImage").GetComponent<Image>();
        questionBtn = GetComponent<Button>();
        questionBtn.onClick.AddListener(OnQuestionBtn);
        //提前禁用按钮
        questionBtn.enabled = false;
    }

    /// <summary>
    /// 解锁关卡
    /// </summary>
    public void OpenLock()
    {
        // Enabling the Button component makes clicks reach OnQuestionBtn again.
        questionBtn.enabled = true;
        lockImage.gameObject.SetActive(false);
    }

    /// <summary>
    /// 小关卡达成完美
    /// </summary>
    public void OpenPrefectImage()
    {
        prefectImage.gameObject.SetActive(true);
    }

    /// <summary>
    /// 更改关卡图片
    /// </summary>
    public void ChangeQuestionImage()
    {
        //关卡未开启,锁上
        if (!UIManager._instance.GetSection(questionId, UIManager._instance.CurrentStageId, UIManager._instance.CurrentJsonId).isSectionOpen)
        {
            //锁住
            lockImage.gameObject.SetActive(true);
            //禁用完美图片
            prefectImage.gameObject.SetActive(false);
            //禁用按钮
            GetComponent<Button>().enabled = false;
        }
        else
        {
            OpenLock();
        }
        //关卡是否达成完美,没达成就隐藏完美图片
        if (!UIManager._instance.GetSection(questionId, UIManager._instance.CurrentStageId, UIManager._instance.CurrentJsonId).isPrefect)
        {
            prefectImage.gameObject.SetActive(false);
        }
        else
        {
            OpenPrefectImage();
        }
    }

    /// <summary>
    /// 改变题目内容
    /// </summary>
    public void ChangeContentText()
    {
        content.text = UIManager._instance.GetSection(questionId, UIManager._instance.CurrentStageId, UIManager._instance.CurrentJsonId).sectionName;
    }


    public void OnQuestionBtn()
    {
        // The section id is stored on UIManager before the panels below are opened.
        UIManager._instance.CurrentSectionId = questionId;
        UIManager._instance.OpenPanel(PanelName.GamePanel);
        UIManager._instance.OpenPanel(PanelName.QuestionPanel);
        //说明第一关,所以弹出起始面板
        if (questionId == 1)
        {
            // The start panel's texts are refreshed before the panel is shown.
            UIManager._instance.GetObj(PanelName.StageStrart).GetComponent<StageStrart>().ChangeAllText();
            UIManager._instance.OpenPanel(PanelName.StageStrart);
        }
        UIManager._instance.ClosePanel(PanelName.ShowSectionQuestionPanel);
        //关闭关卡选择面板
        UIManager._instance.ClosePanel(PanelName.ChoiceLevelPanel);
    }
}
