/*
 * Prefixes each message with the bracketed name given at construction; for example, name "Net" and
 * message "up" log "[Net] up".
 */
using UnityEngine;

namespace BelmeZa
{
	public class LoggerIgloo
	{
		string m_Name;

		public LoggerIgloo(string aName)
		{
			m_Name = aName;
		}

		public void Log(string aMessage, Object aContext)
		{
			Debug.Log("[" + m_Name + "] " + aMessage, aContext);
		}
	}
}
