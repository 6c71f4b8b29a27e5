/*
 * Carries one carnival final-reward row: its config, button state, current score and owning panel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ActCarnivalFinalRewardItemInfo
{
   public enum BtnState
    {
        BtnNoTouch,
        BtnGet,
        BtnFinish,
      
    }
    public ActCarnivalFinalRewardPanel parent;
    public Cfg_carnival_final cfg_carnival_final;
    public BtnState btnState;
    public int currScore;   
}
