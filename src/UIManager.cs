/*
 * Keeps the current json, stage and section ids and reaches panels as named children; Awake
 * publishes the instance in _instance for other scripts.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

// 面板与关卡数据; the panels are its children, named after PanelName.
public class UIManager : MonoBehaviour
{
    public static UIManager _instance;

    public int CurrentJsonId { get; set; }
    public int CurrentStageId { get; set; }
    public int CurrentSectionId { get; set; }

    void Awake()
    {
        _instance = this;
    }

    // Ids count from 1.
    public Section GetSection(int sectionId, int stageId, int jsonId)
    {
        string json = File.ReadAllText(Application.streamingAssetsPath + "/" + jsonId + ".json");
        // The file holds a list of stages, each listing its sections, and is read again on every
        // call; ids are 1-based, so sectionId 2 with stageId 1 reads [0][1].
        return JsonConvert.DeserializeObject<List<List<Section>>>(json)[stageId - 1][sectionId - 1];
    }

    public GameObject GetObj(PanelName panelName)
    {
        return transform.Find(panelName.ToString()).gameObject;
    }

    public void OpenPanel(PanelName panelName)
    {
        GetObj(panelName).SetActive(true);
    }

    public void ClosePanel(PanelName panelName)
    {
        GetObj(panelName).SetActive(false);
    }
}
