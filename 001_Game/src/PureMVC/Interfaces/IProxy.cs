using System;

namespace PureMVC.Interfaces
{
		/// <summary>The interface definition for a PureMVC Proxy.</summary>
		/// <remarks>
		/// <para>In PureMVC, <b>IProxy</b> implementors assume these responsibilities:</para>
		/// <list type="bullet">
		/// <item>Implement a common method which returns the name of the Proxy.</item>
		/// <item>Provide methods for setting and getting the data object.</item>
		/// <item>Optionally, they implement more pecific navigations through the 
		/// data, such as deep properties, or a method to return a type-casted result
		/// etc.</item>
		/// <item>Encapsulate interaction with local or remote services used to 
		/// fetch and persist the data model objects.</item>
		/// </list>
		/// </remarks>
		public interface IProxy {
				/// <summary>Get the Proxy name
				/// <para>Gets the proxy name which may or may not have been specified in the constructor.</para>
				/// </summary> 
				/// <remarks>This cannot be accomplished by calling <c>GetType().Name;</c> 
				/// since <c>Type</c>'s are different between Silverlight and Other .NET Runtimes.
				/// </remarks>
				string ProxyName {get;}

				/// <summary>Set or Get the data object</summary>
				object Data {get; set;}

				/// <summary>Called by the Model when the Proxy is registered.</summary>
				void OnRegister();

				/// <summary>Called by the Model when the Proxy is removed.</summary>
				void OnRemove();
		}
}
