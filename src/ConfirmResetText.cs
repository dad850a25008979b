/*
 * Creates the yes, no and message labels for the reset confirmation screen and places them using
 * the layout held by ConfirmResetGui. Each label is taken from the text manager for this object's
 * layer, set to the first font and centred, then enabled.
 */
using UnityEngine;

public class ConfirmResetText : BaseGui
{
  private GUITextObj yesText;
  private GUITextObj noText;
  private GUITextObj messageText;
  private ConfirmResetGui gui;
  
  protected override void CustomStart()
  {
    base.CustomStart();
    // Uses the first ConfirmResetGui found in the scene; if there is none, the empty result throws
    // when indexed.
    gui = FindSceneObjectsOfType(typeof(ConfirmResetGui))[0] as ConfirmResetGui;
    
    yesText = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    yesText.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    yesText.TextMaterial = null;
    yesText.Enabled = true;
    // The label goes at the button's position shifted by TextOffset, and the no label below is
    // placed the same way.
    yesText.Location = gui.yesButton.mLocation + TextOffset;
    yesText.Text = "YES";
    
    noText = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    noText.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    noText.TextMaterial = null;
    noText.Enabled = true;
    noText.Location = gui.noButton.mLocation + TextOffset;
    noText.Text = "NO";
    
    messageText = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    messageText.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,1,0);
    messageText.TextMaterial = null;
    messageText.Enabled = true;
    // The message is centred on the text area without TextOffset, unlike the button labels.
    messageText.Location = gui.textArea.mLocation;
    // The newline splits the message over two lines.
    messageText.Text = "All progress will be lost.\nContinue?";
  }
}
