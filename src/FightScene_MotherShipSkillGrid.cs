/*
 * Drives one mothership skill button in the battle HUD. InitModel takes the ship and skill data
 * and hooks the morale and cooldown signals. InitView sets up the slot visuals, a hidden drag
 * arrow and an empty pointer child. While the skill is unlocked, Update toggles the ready glow
 * each frame, and the cooldown signals disable the collider and fill the "bg" overlay. Dragging
 * stretches the arrow from the button to the pointer, and releasing over a BgControl casts the
 * skill at the map node there. OnDisable removes the signal handlers, so InitModel has to run
 * again to reattach them.
 */
using com.lorlatra.battlemodule;
using UnityEngine;
using com.lorlatra.mapmodule;

public class FightScene_MotherShipSkillGrid : DragItemPanel
{
    private void Start()
    {
        // The UIRoot is looked up once here; OnDrag uses it to scale pointer movement.
        mRoot = NGUITools.FindInParents<UIRoot>(base.gameObject);
        Collider boxCollider = base.transform.GetComponent<BoxCollider>();
        // The area preview effect is created only when the button's BoxCollider starts enabled; it
        // is instantiated hidden and shown later during drags of area-select skills.
        if (boxCollider.enabled)
        {
            GameObject original = NGUITools.LoadAsset<GameObject>(ResourcePath.FxTmp.Env.SkillDragAreanFxPath);
            arenaFx = (UnityEngine.Object.Instantiate(original) as GameObject);
            arenaFx.gameObject.SetActive(false);
        }
    }

    public override void InitModel(object curargs)
    {
        // Expects an object array of ship data, skill data and an optional slot index; with only
        // two entries skillIndex stays -1 and InitView skips the slot visuals.
        object[] args = (object[])curargs;
        shipData = (MotherShipData)args[0];
        skillData = (MotherShipSkillDataV2)args[1];
        if (args.Length > 2)
        {
            skillIndex = (int)args[2];
        }
        if (skillData != null)
        {
            // While the game is in the new-battle guide fight state, skill 10501 has its morale
            // cost overwritten to 350 before the view reads it.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.newBattleGuidefightStart.ToString() && skillData.skillId == 10501)
            {
                skillData.moralUse = 350f;
            }
            // Locked skills get no handlers; OnDisable checks the same isLocked condition, so it
            // unsubscribes exactly what was subscribed here as long as the flag has not changed in
            // between.
            if (!skillData.isLocked)
            {
                shipData.moralChangedSignal += OnMoralChanged;
                skillData.startCDsignal += OnSkill_Cd_Start;
                skillData.duringCDsignal += OnSkill_Cd_During;
                skillData.endCDsignal += OnSkill_Cd_Over;
            }
        }
        InitView();
    }

    private void Update()
    {
        if (skillData == null)
        {
            return;
        }
        if (skillData.isLocked)
        {
            return;
        }
        // The glow shows only when the skill is off cooldown and morale covers the cost; e.g. with
        // a cost of 350 and morale of 349 the glow is off and CD_BG is shown.
        if (!skillData.isCD && shipData.curMorale >= skillData.moralUse)
        {
            base.transform.Find("FX/faguang").gameObject.SetActive(true);
            Transform cdBg = base.transform.Find("CD_BG");
            if (cdBg)
            {
                cdBg.gameObject.SetActive(false);
            }
        }
        else
        {
            base.transform.Find("FX/faguang").gameObject.SetActive(false);
            Transform cdBg = base.transform.Find("CD_BG");
            if (cdBg)
            {
                cdBg.gameObject.SetActive(true);
            }
        }
    }

    public void OnDisable()
    {
        if (shipData != null && skillData != null && !skillData.isLocked)
        {
            shipData.moralChangedSignal -= OnMoralChanged;
            skillData.startCDsignal -= OnSkill_Cd_Start;
            skillData.duringCDsignal -= OnSkill_Cd_During;
            skillData.endCDsignal -= OnSkill_Cd_Over;
        }
        // Hiding the arrow and area preview here leaves no drag visuals behind if the button is
        // disabled mid-drag.
        if (arrow != null)
        {
            arrow.gameObject.SetActive(false);
        }
        if (arenaFx != null)
        {
            arenaFx.gameObject.SetActive(false);
        }
    }

    public void OnPress(bool isDown)
    {
        // The arrow only exists after InitView, so input before then is ignored.
        if (arrow == null)
        {
            return;
        }
        if (skillData == null)
        {
            return;
        }
        // A locked skill shows the text for error code 2135 on press-down and stops there; the
        // release of that press still falls through to pressSignal.
        if (skillData.isLocked)
        {
            if (isDown)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2135, new string[0]), 0f, false);
                return;
            }
        }
        if (pressSignal != null)
        {
            pressSignal(this, isDown);
        }
    }

    public void OnDragStart()
    {
        if (arrow == null)
        {
            return;
        }
        if (skillData == null)
        {
            return;
        }
        if (skillData.isLocked)
        {
            return;
        }
        // Pointer and arrow start at the button, so the drag vector begins at zero length.
        point.gameObject.transform.position = base.transform.position;
        arrow.gameObject.transform.position = base.transform.position;
        arrow.width = 0;
        arrow.gameObject.SetActive(true);
        // For area-select skills the preview is scaled from the first two arenaArgs strings parsed
        // as integers; e.g. "3" and "2" give a local scale of (3, 2, 1). int.Parse throws if
        // either entry is not an integer.
        if (skillData.isArenaSelect)
        {
            arenaFx.gameObject.SetActive(true);
            int arenaWidth = int.Parse(skillData.arenaArgs[0]);
            int arenaHeight = int.Parse(skillData.arenaArgs[1]);
            arenaFx.transform.localScale = new Vector3((float)arenaWidth, (float)arenaHeight, 1f);
        }
    }

    public void OnDrag(Vector2 delta)
    {
        if (arrow == null)
        {
            return;
        }
        if (skillData == null)
        {
            return;
        }
        if (skillData.isLocked)
        {
            return;
        }
        // The screen-pixel delta is converted to UI units through pixelSizeAdjustment; with an
        // adjustment of 2, a 10 pixel drag moves the pointer 20 units.
        point.transform.localPosition += (Vector3)delta * mRoot.pixelSizeAdjustment;
        if (arrow == null)
        {
            return;
        }
        // The pointer is a child of the button, so its local position is the drag vector from the
        // button. The arrow is turned from the +x axis toward it and stretched to its length; e.g.
        // a local position of (30, 40) gives width 50 at about 53 degrees.
        arrow.transform.rotation = Quaternion.FromToRotation(Vector3.right, (point.transform.localPosition - Vector3.zero).normalized);
        arrow.width = (int)Vector3.Distance(point.transform.localPosition, Vector3.zero);
        if (skillData.isArenaSelect)
        {
            // The preview follows the pointer only while it hovers an object carrying BgControl.
            // It moves to the node that mMapModel.Current.GetNode returns for the last world hit
            // position, and is hidden everywhere else.
            if (UICamera.hoveredObject != null && UICamera.hoveredObject.GetComponent<BgControl>() != null)
            {
                arenaFx.gameObject.SetActive(true);
                mNode node = mMapModel.Current.GetNode(UICamera.lastWorldPosition);
                arenaFx.transform.position = node.position;
            }
            else
            {
                arenaFx.gameObject.SetActive(false);
            }
        }
    }

    public void OnDragEnd()
    {
        if (arrow == null)
        {
            return;
        }
        if (skillData == null)
        {
            return;
        }
        if (skillData.isLocked)
        {
            return;
        }
        // The skill is cast only when released over a BgControl object, targeting the map node
        // under the last world hit; a release anywhere else just ends the drag.
        if (UICamera.hoveredObject != null && UICamera.hoveredObject.GetComponent<BgControl>() != null)
        {
            mNode node = mMapModel.Current.GetNode(UICamera.lastWorldPosition);
            BgControl.current.UseCurSelectMotherShipSkill(node.position);
        }
        arrow.gameObject.SetActive(false);
        if (skillData.isArenaSelect)
        {
            arenaFx.gameObject.SetActive(false);
        }
    }

    public void InitView()
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(shipData.shipId);
        // Slot visuals need both a ship from ShipMgr and a slot index. A locked slot shows the
        // unlock node. A slot with a non-zero skillDbId shows CD_BG. An empty slot shows the
        // no-skill label.
        if (ship != null && skillIndex != -1)
        {
            ShipSkillSlot shipSkillSlot = ship.skill_slots[skillIndex];
            Transform unlockNode = base.transform.Find("unlock");
            Transform noSkillLabel = base.transform.Find("lab_no_skill");
            Transform cdBg = base.transform.Find("CD_BG");
            if (shipSkillSlot.isLock)
            {
                if (unlockNode)
                {
                    unlockNode.gameObject.SetActive(true);
                }
                if (noSkillLabel)
                {
                    noSkillLabel.gameObject.SetActive(false);
                }
                if (cdBg)
                {
                    cdBg.gameObject.SetActive(false);
                }
            }
            else if (shipSkillSlot.skillDbId != 0L)
            {
                if (unlockNode)
                {
                    unlockNode.gameObject.SetActive(false);
                }
                if (noSkillLabel)
                {
                    noSkillLabel.gameObject.SetActive(false);
                }
                if (cdBg)
                {
                    cdBg.gameObject.SetActive(true);
                }
            }
            else
            {
                if (unlockNode)
                {
                    unlockNode.gameObject.SetActive(false);
                }
                if (noSkillLabel)
                {
                    noSkillLabel.gameObject.SetActive(true);
                }
                if (cdBg)
                {
                    cdBg.gameObject.SetActive(false);
                }
            }
        }
        if (skillData != null)
        {
            if (skillData.isLocked)
            {
                base.transform.Find("FX/nengliang").gameObject.SetActive(true);
                base.transform.Find("FX/sunhui").gameObject.SetActive(true);
            }
            else
            {
                // Calling OnMoralChanged with the current morale fills the energy bar at once
                // instead of waiting for the next morale change signal.
                base.transform.GetComponent<Collider>().enabled = true;
                OnMoralChanged(shipData.curMorale, shipData.curMorale);
                base.transform.Find("FX/sunhui").gameObject.SetActive(false);
            }
        }
        // Animator, cooldown overlay and glow are reset here; Update turns the glow back on once
        // the skill is ready.
        base.transform.Find("round").GetComponent<Animator>().enabled = false;
        base.transform.Find("bg").gameObject.SetActive(false);
        base.transform.Find("FX/faguang").gameObject.SetActive(false);
        if (skillData != null)
        {
            GameTools.ShowMotherSkillPicIcon(base.transform.Find("icon").GetComponent<UI2DSprite>(), skillData.skillId);
            moraleUse.gameObject.SetActive(true);
            // The cost is shown as text by concatenating the float with an empty string.
            moraleUse.text = skillData.moralUse + string.Empty;
        }
        // The drag arrow is instantiated from an asset as a hidden child of the button; point is
        // an empty child that OnDrag moves to mark the drag end.
        GameObject original = NGUITools.LoadAsset<GameObject>(ResourcePath.FxTmp.Env.SkillDragEffectPath);
        GameObject arrowObject = NGUITools.AddChild(base.gameObject, original);
        arrow = arrowObject.GetComponent<UI2DSprite>();
        arrow.gameObject.transform.position = base.transform.position;
        arrow.gameObject.SetActive(false);
        point = NGUITools.AddChild(base.gameObject);
        point.gameObject.transform.position = base.transform.position;
    }

    public void OnMoralChanged(float initValue, float curValue)
    {
        base.transform.Find("FX/nengliang").gameObject.SetActive(true);
        // The fill is current morale over the skill's cost; e.g. 175 of 350 gives 0.5. The first
        // argument is not read.
        base.transform.Find("FX/nengliang").GetComponent<UIBasicSprite>().fillAmount = curValue / skillData.moralUse;
    }

    public void OnSkill_Cd_Start()
    {
        // Disabling the collider blocks press and drag input on the button for the whole cooldown.
        base.transform.GetComponent<Collider>().enabled = false;
        base.transform.Find("bg").gameObject.SetActive(true);
    }

    public void OnSkill_Cd_During(float rate)
    {
        // rate is used directly as the overlay's fill amount.
        base.transform.Find("bg").GetComponent<UIBasicSprite>().fillAmount = rate;
    }

    public void OnSkill_Cd_Over()
    {
        // Re-enables input and hides the overlay when the cooldown ends.
        base.transform.GetComponent<Collider>().enabled = true;
        base.transform.Find("bg").gameObject.SetActive(false);
    }

    public UIRoot mRoot;

    public UI2DSprite arrow;

    public UILabel moraleUse;

    public GameObject point;

    public GameObject arenaFx;

    public MotherShipData shipData;

    public MotherShipSkillDataV2 skillData;

    public bool isCd;

    public vp_Timer.Handle curTimer;

    /// <summary>
    /// Raised from OnPress with this button and whether the press is down.
    /// </summary>
    public Callback<FightScene_MotherShipSkillGrid, bool> pressSignal;

    /// <summary>
    /// -1 means InitModel was given no slot index.
    /// </summary>
    public int skillIndex = -1;
}
