namespace LordaVel
{
	/// <summary>
	/// Something that carries Parasites, reachable by key.
	/// </summary>
	public interface IParasiteHolder
	{
		Parasite GetOrAddParasite(string key);
		bool HasParasite(string key);
		void SetString(string key, string value);
		void SetFloat(string key, float value);
		string GetString(string key);
		float GetFloat(string key);
	}
}
