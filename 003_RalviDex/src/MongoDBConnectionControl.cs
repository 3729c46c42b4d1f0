/*
 * Wraps the designer-built connection editors in get/set pairs and funnels user edits into one
 * change callback. The host, user and password editors are wired to
 * PasswordEditor_EditValueChanged, which passes the edited editor to RaiseChanged and from there
 * to every handler chained by AddChangeHandler. AddChangeHandler and RemoveChangeHandler swap the
 * delegate with a compare-exchange loop, so two concurrent calls cannot drop each other's update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public partial class MongoDBConnectionControl: UserControl
{
	public MongoDBConnectionControl()
	{
		InitializeComponent();
	}
	
	private ChangeHandler2 changeHandler;
	
	private void RaiseChanged(object sender)
	{
		// With no handler added, edits are simply ignored.
		if(changeHandler != null)
			changeHandler(sender);
	}
	
	private void PasswordEditor_EditValueChanged(object sender, EventArgs e)
	{
		RaiseChanged(sender);
	}
	
	public string GetHostText()
	{
		return HostEditor.Text;
	}
	
	public void SetHostText(string text)
	{
		HostEditor.Text = text;
	}
	
	public IEnumerable<string> GetHostItems()
	{
		List<string> items = new List<string>();
		foreach(string item in HostEditor.Properties.Items)
			items.Add(item);
		return items;
	}
	
	public void SetHostItems(IEnumerable<string> hosts)
	{
		HostEditor.Properties.Items.Clear();
		foreach(string item in hosts)
			HostEditor.Properties.Items.Add(item);
	}
	
	public int GetPort()
	{
		// The spin editor holds a decimal, and the cast drops any fraction.
		return (int)PortEditor.Value;
	}
	
	public void SetPort(int port)
	{
		PortEditor.Value = port;
	}
	
	public string GetUser()
	{
		return UserEditor.Text;
	}
	
	public void SetUser(string user)
	{
		UserEditor.Text = user;
	}
	
	public string GetPassword()
	{
		return PasswordEditor.Text;
	}
	
	public void SetPassword(string password)
	{
		PasswordEditor.Text = password;
	}
	
	public int GetHostLeft()
	{
		return HostEditor.Left;
	}
	
	public void SetHostLeft(int left)
	{
		// Moves the left edge while keeping the right edge fixed: with the host editor at 63 and a
		// new left of 100, delta is -37, so both editors shrink by 37 pixels.
		int delta = HostEditor.Left - left;
		HostEditor.Left = left;
		HostEditor.Width += delta;
		PortEditor.Left = left;
		PortEditor.Width += delta;
	}
	
	public void AddChangeHandler(ChangeHandler2 handler)
	{
		ChangeHandler2 previous ;
		ChangeHandler2 current ;
		current = changeHandler;
		do
		{
			previous = current;
			// Retries until CompareExchange returns the delegate that Combine was built from,
			// meaning no other call replaced changeHandler in between.
			current = System.Threading.Interlocked.CompareExchange<ChangeHandler2>(ref changeHandler, (ChangeHandler2) Delegate.Combine(previous, handler), previous);
		}
		while (current != previous);
	}
	
	public void RemoveChangeHandler(ChangeHandler2 handler)
	{
		ChangeHandler2 previous ;
		ChangeHandler2 current ;
		current = changeHandler;
		do
		{
			previous = current;
			// Removing a handler that was never added leaves the chain as it was, and the loop
			// still ends after one pass.
			current = System.Threading.Interlocked.CompareExchange<ChangeHandler2>(ref changeHandler, (ChangeHandler2) Delegate.Remove(previous, handler), previous);
		}
		while (current != previous);
	}
}
