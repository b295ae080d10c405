using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the chain of active states, from the first entered at the bottom to the one on top.
/// The states are BaseState components on child objects of this one; only the state on top is
/// enabled, so only its Update and OnGUI run.
/// </summary>
public class States : MonoBehaviour
{
	[SerializeField]
	private BaseState m_startState;

	private static States s_instance;
	private List<BaseState> m_chain = new List<BaseState>();

	public static void ChangeState<T>() where T : BaseState
	{
		s_instance.ChangeState(s_instance.GetComponentInChildren<T>());
	}

	void Awake()
	{
		s_instance = this;
		foreach (BaseState state in GetComponentsInChildren<BaseState>())
		{
			state.enabled = false;
		}
	}

	void Start()
	{
		ChangeState(m_startState);
	}

	/// <summary>
	/// A state already in the chain resumes once those above it exit. A pushable direct child of
	/// a state in the chain enters on top of that state, which is paused if it was on top. Any
	/// other state replaces the whole chain.
	/// </summary>
	void ChangeState(BaseState state)
	{
		if (m_chain.Contains(state))
		{
			ExitAbove(state);
			state.OnResume();
		}
		else
		{
			BaseState host = state.isPushable && Top() != null ? Top().FindParentStateInStack(state) : null;
			if (host != null && m_chain.Contains(host))
			{
				bool wasOnTop = host == Top();
				ExitAbove(host);
				if (wasOnTop)
				{
					host.OnPaused();
				}
			}
			else
			{
				ExitAbove(null);
			}
			m_chain.Add(state);
			state.OnEnter();
		}

		foreach (BaseState s in GetComponentsInChildren<BaseState>())
		{
			s.enabled = s == Top();
		}
	}

	void ExitAbove(BaseState state)
	{
		while (m_chain.Count > 0 && Top() != state)
		{
			BaseState top = Top();
			m_chain.RemoveAt(m_chain.Count - 1);
			top.OnExit();
		}
	}

	BaseState Top()
	{
		return m_chain.Count > 0 ? m_chain[m_chain.Count - 1] : null;
	}
}
