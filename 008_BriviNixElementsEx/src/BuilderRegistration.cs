/*
 * Finds a companion assembly in the same folder as the executing one, looks up a registration type
 * in it by name, and calls that type's IDERegister method through reflection with a Hashtable of
 * settings. A missing assembly, type or method is turned into an ApplicationException. Every
 * failure ends in the catch block, which formats the message and stack trace of the exception and
 * of any inner exception.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections;

namespace BriviNix.ElementsEx {
	public class BuilderRegistration  {
		public static void IDERegister() {
			try {
				string regPath = Assembly.GetExecutingAssembly().CodeBase;
				if(regPath.StartsWith("file:///"))
					regPath = regPath.Replace("file:///", string.Empty);
				string dllToLoad = Path.Combine(Path.GetDirectoryName(regPath), "ElementsBDSAbout.dll");
				Assembly asm = Assembly.LoadFrom(dllToLoad);
				if(asm != null) {
					Type registrationType = asm.GetType("BriviNix.ElementsBDSAbout.BuilderRegistration");
					if(registrationType != null) {
						MethodInfo mi = registrationType.GetMethod("IDERegister");
						if(mi != null) {
							Hashtable registrationParameters = new Hashtable();
							registrationParameters.Add("LicenseState", "Licensed");
							registrationParameters.Add("ProductName", "Elements(Ex)");
							registrationParameters.Add("ThrowExceptions", false);
							// The Hashtable is the single argument passed to the invoked method.
							object[] parameters = new object[] { registrationParameters };
							mi.Invoke(registrationType, parameters);
						} else throw new ApplicationException("Could not locate method BuilderRegistration.IDERegister");
					} else throw new ApplicationException("Could not locate static method BuilderRegistration");
				} else throw new ApplicationException("Could not load assembly " + dllToLoad);
			} catch(Exception ex) {
				StringBuilder sb = new StringBuilder(2048);
				sb.AppendFormat("Exception occurred while registering {0}", "Elements(Ex)");
				sb.AppendFormat("{0}{1}{0}", Environment.NewLine, ex.Message);
				sb.AppendFormat("{0}Stack trace:{0}", Environment.NewLine);
				sb.AppendFormat("{0}{1}{0}", Environment.NewLine, ex.StackTrace);
				// Reflection's Invoke wraps an exception thrown inside the called method in a
				// TargetInvocationException, so the real cause is in the inner exception.
				if(ex.InnerException != null) {
					sb.AppendFormat("{0}Inner exception:{0}", Environment.NewLine);
					sb.AppendFormat("{0}{1}{0}", Environment.NewLine, ex.InnerException.Message);
					sb.AppendFormat("{0}Stack trace:{0}", Environment.NewLine);
					sb.AppendFormat("{0}{1}{0}", Environment.NewLine, ex.InnerException.StackTrace);
				}
			}
		}
	}
}
