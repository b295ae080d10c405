/*
 * Base for states arranged as a GameObject hierarchy. A state's parent is the BaseState on its
 * parent transform, and its connected states are the BaseStates on its direct children. The
 * virtual lifecycle hooks only log, and only while enableLogs is set.
 */
using UnityEngine;

public class BaseState : MonoBehaviour 
{
	static public bool enableLogs = false;
	[SerializeField]
	bool m_isPushable;

	public bool isPushable { get{ return m_isPushable; } }
	public BaseState parent 
	{
		get 
		{
			return transform.parent != null ? transform.parent.GetComponent<BaseState>() 
					: null;
		}
	}

	/// <summary>
	/// Returns this state if the given state is one of its direct children, or the parent if it is
	/// the given state; otherwise it recurses upward and yields null past the root.
	/// </summary>
	public BaseState FindParentStateInStack( BaseState state )
	{
		if( IsConnectedState(state) )
			return this;
		BaseState parent = this.parent;
		if( parent == state )
			return parent;

		return parent != null ? parent.FindParentStateInStack(state)
				: null;
	}

	public bool IsConnectedState( BaseState state )
	{
		foreach( Transform t in transform )
		{
			BaseState other = t.GetComponent<BaseState>();
			if( other == state )
				return true;
		}
		return false;
	}

	public virtual void OnEnter()
	{
		LogState(this, "Enter");
	}

	public virtual void OnExit()
	{
		LogState(this, "Exit");
	}

	public virtual void OnPaused()
	{
		LogState(this, "Paused");
	}

	public virtual void OnResume()
	{
		LogState(this, "Resume");
	}

	public override string ToString ()
	{
		return string.Format ("State < {0} >", this.GetType());
	}
	
	static void LogState( BaseState state, string message )
	{
		if( !enableLogs )
			return;
		Debug.Log( string.Format("{0} : {1}", state, message) );
	}
}
