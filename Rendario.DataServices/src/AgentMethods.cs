/*
 * Keeps the AgentMethods name usable by inheriting all SecurityMethods behavior, adding nothing.
 */
using System;
using Rendario.DataServices.Types;

namespace Rendario.DataServices
{
		[Obsolete("All methods have been moved into SecurityMethods.")]
		public class AgentMethods : SecurityMethods
		{
				/// <summary>
				/// Passes the service straight to SecurityMethods; nothing else is set.
				/// </summary>
				internal AgentMethods(Service svc) : base(svc) { }
		}
}
