/*
 * Hosts the book screen's tab bar: a back button and six tab buttons, each opening one sub-panel.
 * InitWidget finds the widgets, turns on the toggle of the tab remembered in the BookPanelModel
 * singleton and routes every click to BtnClick. BtnClick dispatches on the clicked object's name,
 * shows the matching sub-panel and stores its id back in the singleton, so the next time the panel
 * opens it selects the same tab. Tab object names differ from the sub-panel ids they open; for
 * example qiandao opens BookPanel_gedouPanel.
 */
using UnityEngine;


public class BookPanel : GroupListPanel
{
    public GameObject backBtn;
    public GameObject qiandao;
    public GameObject jijin;
    public GameObject yueka;
    public GameObject bujizhan;
    public GameObject sheji;
    public GameObject juji;


    GameObject gameObjectUIToggle;
    public override void InitWidget()
    {
        // The inherited default is taken from the shared singleton so the last chosen tab is the
        // one reopened.
        default_panelId = Singleton<BookPanelModel>.Instance.default_panelId;
        backBtn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        qiandao = mRoot.transform.Find("Sprite/Grid/qiandao").gameObject;
        jijin = mRoot.transform.Find("Sprite/Grid/jijin").gameObject;
        yueka = mRoot.transform.Find("Sprite/Grid/yueka").gameObject;
        bujizhan = mRoot.transform.Find("Sprite/Grid/bujizhan").gameObject;
        sheji = mRoot.transform.Find("Sprite/Grid/sheji").gameObject;
        juji = mRoot.transform.Find("Sprite/Grid/juji").gameObject;

        // Maps the remembered id to its tab object; the id needs to be one of these six for a tab
        // to be chosen here.
        if (Singleton<BookPanelModel>.Instance.default_panelId == PANEL_ID.BookPanel_gedouPanel)
        {
            gameObjectUIToggle = qiandao;
        }
        else if (Singleton<BookPanelModel>.Instance.default_panelId == PANEL_ID.BookPanel_tujiPanel)
        {
            gameObjectUIToggle = jijin;
        }
        else if (Singleton<BookPanelModel>.Instance.default_panelId == PANEL_ID.BookPanel_zhuangjiaPanel)
        {
            gameObjectUIToggle = yueka;
        }
        else if (Singleton<BookPanelModel>.Instance.default_panelId == PANEL_ID.BookPanel_duanchengPanel)
        {
            gameObjectUIToggle = bujizhan;
        }
        else if (Singleton<BookPanelModel>.Instance.default_panelId == PANEL_ID.BookPanel_shejiPanel)
        {
            gameObjectUIToggle = sheji;
        }
        else if (Singleton<BookPanelModel>.Instance.default_panelId == PANEL_ID.BookPanel_jujiPanel)
        {
            gameObjectUIToggle = juji;
        }

        UIToggle uiToggle = gameObjectUIToggle.GetComponent<UIToggle>();
        // Switching the chosen tab's UIToggle on marks it as selected when the panel opens.
        uiToggle.value = true;
        UIEventListener.Get(backBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(qiandao.gameObject).onClick += BtnClick;
        UIEventListener.Get(jijin.gameObject).onClick += BtnClick;
        UIEventListener.Get(yueka.gameObject).onClick += BtnClick;
        UIEventListener.Get(bujizhan.gameObject).onClick += BtnClick;
        UIEventListener.Get(sheji.gameObject).onClick += BtnClick;
        UIEventListener.Get(juji.gameObject).onClick += BtnClick;

      
    }

    private void BtnClick(GameObject goObj)
    {
        // Cases match GameObject names in the hierarchy, so a renamed button no longer reaches any
        // case and its click does nothing.
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                // Closing resets the remembered tab to the first one, gedou, but only when this
                // instance is the main BookPanel.
                if (panelId == PANEL_ID.BookPanel)
                {
                    Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_gedouPanel;
                }
                break;
            case "qiandao":
                ShowSub(PANEL_ID.BookPanel_gedouPanel);
                // Remembering the choice makes InitWidget select this tab on the next open.
                Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_gedouPanel;
                break;
            case "jijin":
                ShowSub(PANEL_ID.BookPanel_tujiPanel);
                Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_tujiPanel;
                break;
            case "yueka":
                ShowSub(PANEL_ID.BookPanel_zhuangjiaPanel);
                Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_zhuangjiaPanel;
                break;
            case "bujizhan":
                ShowSub(PANEL_ID.BookPanel_duanchengPanel);
                Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_duanchengPanel;
                break;
            case "sheji":
                ShowSub(PANEL_ID.BookPanel_shejiPanel);
                Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_shejiPanel;
                break;
            case "juji":
                ShowSub(PANEL_ID.BookPanel_jujiPanel);
                Singleton<BookPanelModel>.Instance.default_panelId = PANEL_ID.BookPanel_jujiPanel;
                break;

        }
    }
}
