/*
 * Shows a dialogue line with a speaker name and reveals its text one character per interval, like
 * a typewriter. Show parses a '#'-separated description into a speaker name and a line, and resets
 * the reveal. Update then lengthens the visible text each tick, and callers can poll IsFinishShow
 * or call SetFinishText to reveal everything at once. Show must run before Update, because Update
 * reads word.
 */
using System;
using UnityEngine;

using DG.Tweening;

public class GuideTipPanel : MonoBehaviour {

	public UILabel txtWalk;
	public UILabel txtName;
	private float showWordTime;
	private string word;
	private string id;
	private string roleName;
	private int wordIndex=0;
	public float showOneWordTime=1;

	public void Show (string desc) {
		showWordTime=showOneWordTime;
		// "0#Hello" uses the player's nickname as speaker, a single entry is spoken under the text
		// for code 8108, and "5#Guide#Hi [0]" puts the nickname in place of [0].
		string[] strs=desc.Split(new char[]{"#"[0]}, StringSplitOptions.RemoveEmptyEntries);
		id=strs[0];
		if(id=="0"){
			word=strs[1];
			roleName=Singleton<DataPool>.Instance.roleInfo.nickname;
		}else{
			if(strs.Length==1){
				roleName=GameTools.GetErrCodeText(8108);
				word=strs[0];
			}else if(strs.Length==3){
				roleName=strs[1];
				word=strs[2];
				word = word.Replace("[0]",Singleton<DataPool>.Instance.roleInfo.nickname);
			}
		}

		txtName.text=roleName;
		txtWalk.text=string.Empty;
		wordIndex=0;
	}

	// Update is called once per frame
	void Update () {
		showWordTime-=Time.deltaTime;
		// When the next character is '[', the reveal jumps to its ']' so that markup such as
		// "[ff0000]" appears whole. If another '[' follows, it stops on the ']' so that the next
		// tick handles that tag.
		if(showWordTime<=0 && wordIndex<word.Length){
			if(word[wordIndex]=='['){
				int frontIndex=word.IndexOf(']',wordIndex);
				if(frontIndex+1>=word.Length || word[frontIndex+1]=='['){
					wordIndex=frontIndex;
				}
				else{
					wordIndex=frontIndex+1;
				}
			}
			txtWalk.text =word.Substring(0,wordIndex+1);
			wordIndex++;
			showWordTime=showOneWordTime;
		}
	}

	public bool IsFinishShow(){
		return wordIndex < word.Length ? false : true;
	}

	public void SetFinishText(){
		txtWalk.text=word.Substring(0,word.Length);
		wordIndex=word.Length;
	}

}
