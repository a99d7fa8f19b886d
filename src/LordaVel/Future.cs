using System;

namespace LordaVel
{
	/// <summary>
	/// A value delivered later: setting Value runs ToDo with it.
	/// </summary>
	public class Future<T>
	{
		public Action<T> ToDo;

		private T _Value;

		public T Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				if (ToDo != null)
					ToDo(value);
			}
		}
	}
}
