/*
 * Serializable settings holding the host endpoint, optional proxy endpoint with its credentials,
 * and device identity; all fields are public with defaults and no validation.
 */
using System;

namespace Bratavex.RemoteReporting {
	[Serializable]
	public class CommunicationOptions {
		public string         HostAddress    = "203.0.113.10";
		public int            HostPort       = 3000;

		public Credentials    UserCredentials;
		public Credentials    ProxyCredentials;
		public bool           UseProxy;
		public bool           AuthorizationRequired           = false;
		public string         ProxyAddress;
		public int            ProxyPort      = 3128;

		public string         DeviceId;
		public string         DeviceName;
        
	}
}
