using System;
using System.Windows.Forms;

/// <summary>
/// The dialogs' confirming button: a Button whose click handler is hooked through AddClickHandler.
/// </summary>
public class ConfirmButton : Button {
	public void AddClickHandler(EventHandler handler) {
		Click += handler;
	}
}

/// <summary>
/// The dialogs' second-choice button, hooked the same way.
/// </summary>
public class ActionButton : Button {
	public void AddClickHandler(EventHandler handler) {
		Click += handler;
	}
}
