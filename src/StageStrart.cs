/*
 * Writes "STAGE." plus UIManager._instance.CurrentStageId, such as STAGE.1, into its TitleText
 * child.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 关卡起始面板
/// </summary>
public class StageStrart : MonoBehaviour
{
    public void ChangeAllText()
    {
        transform.Find("TitleText").GetComponent<Text>().text = "STAGE." + UIManager._instance.CurrentStageId;
    }
}
