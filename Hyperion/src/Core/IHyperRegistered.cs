namespace Hyperion
{
	/// <summary>
	/// An object <see cref="HyperRegister"/> creates: it is told the identifier it is registered
	/// under and the Hyperion module (the server module, "ew_system") its assembly registered it for.
	/// </summary>
	internal interface IHyperRegistered
	{
		void SetRegistration( string aIdentifier, string aHyperModuleName );
	}
}
