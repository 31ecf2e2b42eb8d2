/*
 * Declares a contract whose implementers supply one parameterless init method.
 */
namespace SDK.Common
{
	interface CoreClient
	{
		void init();
	}
}
