// Stand-in for IIS's Windows sign-in: gives each request the account that runs the site,
// named as Windows gives it (DOMAIN\login).
using System;
using System.Security.Principal;
using System.Web;

namespace WindowsAuthentication
{
	public class WindowsAuthenticationModule : IHttpModule
	{
		public void Init(HttpApplication context)
		{
			context.AuthenticateRequest += delegate
			{
				string name = Environment.UserDomainName + "\\" + Environment.UserName;
				context.Context.User = new GenericPrincipal(new GenericIdentity(name, "Windows"), new string[0]);
			};
		}

		public void Dispose()
		{
		}
	}
}
