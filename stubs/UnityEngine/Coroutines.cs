// Stands in for the Unity engine's coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> _predicate;
		public WaitUntil(Func<bool> predicate) { _predicate = predicate; }
		public override bool keepWaiting { get { return !_predicate(); } }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool _done, _allow = true;
		internal float _progress;
		// A scene operation: load of _scene (sync: LoadScene) or unload of _unload.
		internal string _scene;
		internal LoadSceneMode _mode;
		internal bool _sync;
		internal SceneData _unload;

		public bool isDone { get { return _done; } }
		public float progress { get { return _progress; } }
		// While false, a scene load stops at progress 0.9 (and holds the operations queued after it).
		public bool allowSceneActivation { get { return _allow; } set { _allow = value; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> _running = new List<Coroutine>();
		internal MonoBehaviour _owner;
		internal IEnumerator _root;
		readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
		internal bool _done;
		object _wait;
		int _waitFrame;
		bool _waitBeforeEnd;
		double _until;

		Coroutine() { }

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { _owner = owner, _root = routine };
			c._stack.Push(routine);
			_running.Add(c);
			c.Advance();
			return c;
		}

		// Runs to the next yield; a yielded IEnumerator runs nested, its parent goes on when it ends.
		void Advance()
		{
			while (!_done)
			{
				var top = _stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					_done = true;
					return;
				}
				if (_done) return;
				if (!more)
				{
					_stack.Pop();
					if (_stack.Count == 0) _done = true;
					continue;
				}
				var y = top.Current;
				var nested = y as IEnumerator;
				if (nested != null && !(y is CustomYieldInstruction))
				{
					_stack.Push(nested);
					continue;
				}
				_wait = y;
				_waitFrame = Time._frameCount;
				_waitBeforeEnd = !_inEndOfFrame;
				var w = y as WaitForSeconds;
				if (w != null) _until = Time._time + w.m_Seconds;
				return;
			}
		}

		bool Ready(bool endOfFrame)
		{
			if (_wait is WaitForEndOfFrame) return endOfFrame && (_waitFrame < Time._frameCount || _waitBeforeEnd);
			if (endOfFrame || _waitFrame >= Time._frameCount) return false;
			if (_wait is WaitForSeconds) return Time._time >= _until;
			var op = _wait as AsyncOperation;
			if (op != null) return op._done;
			var co = _wait as Coroutine;
			if (co != null) return co._done;
			var cy = _wait as CustomYieldInstruction;
			if (cy != null) return !cy.keepWaiting;
			return true;
		}

		static bool _inEndOfFrame;

		// Resumes the coroutines whose wait is over: after Update, or at the end of the frame.
		internal static void ResumeAll(bool endOfFrame)
		{
			_running.RemoveAll(c => c._done);
			_inEndOfFrame = endOfFrame;
			try
			{
				foreach (var c in _running.ToArray())
					if (!c._done && c.Ready(endOfFrame)) c.Advance();
			}
			finally
			{
				_inEndOfFrame = false;
			}
		}
	}
}
