#region Usings...
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors;
#endregion

namespace Bratavex.RemoteReporting
{
  /// <summary>
  /// Allows to manage all communication options toward Dashboard's Portal. 
  /// </summary>
  public partial class CommunicationOptionsDialog : XtraForm
  {
    #region Constructors...
    /// <summary>
    /// Initializes a new instance of the <b>CommunicationOptionsDialog</b> class.
    /// </summary>
    public CommunicationOptionsDialog()
    {
      InitializeComponent();
      IdString = ConnectionOptionsHandler.Instance.Communication.DeviceId;
      DeviceName = ConnectionOptionsHandler.Instance.Communication.DeviceName;
      HostName = ConnectionOptionsHandler.Instance.Communication.HostAddress;
      HostPort = ConnectionOptionsHandler.Instance.Communication.HostPort;
      LogOn = ConnectionOptionsHandler.Instance.Communication.UserCredentials.LogOn;
      // The password field is loaded with the stored value as is, which is what the comparison on
      // OK relies on to detect an unchanged password.
      Password = ConnectionOptionsHandler.Instance.Communication.UserCredentials.Password;
      // Assigning UseProxy and AuthorizationRequired raises their CheckedChanged handlers when the
      // value changes, which updates which proxy controls are enabled.
      UseProxy = ConnectionOptionsHandler.Instance.Communication.UseProxy;
      ProxyAddress = ConnectionOptionsHandler.Instance.Communication.ProxyAddress;
      ProxyPort = ConnectionOptionsHandler.Instance.Communication.ProxyPort;
      AuthorizationRequired = ConnectionOptionsHandler.Instance.Communication.AuthorizationRequired;
      ProxyUserName = ConnectionOptionsHandler.Instance.Communication.ProxyCredentials.LogOn;
      ProxyPassword = ConnectionOptionsHandler.Instance.Communication.ProxyCredentials.Password;
    }
    #endregion

    #region Properties...
    /// <summary> Gets or sets the unique name or identification. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing the unique name or identification.</returns>
    public string IdString
    {
      get
      {
        return _idTextEdit.Text;
      }
      set
      {
        _idTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets the device  name. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing the device name.</returns>
    public string DeviceName
    {
      get
      {
        return _deviceNameTextEdit.Text;
      }
      set
      {
        _deviceNameTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets the host name or IP address to connect to. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing the host name or IP address.</returns>
    public string HostName
    {
      get
      {
        return _hostAddrTextEdit.Text;
      }
      set
      {
        _hostAddrTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets the port to connect to. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing the port to connect to.</returns>
    public int HostPort
    {
      get
      {
        return ResolvePort( _hostPortTextEdit.Text );
      }
      set
      {
        _hostPortTextEdit.Text = ResolveIntVal( value );
      }
    }

    /// <summary> Gets or sets the user name to be used when connecting to Dashboard's Portal. 
    /// </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing the user name.</returns>
    public string LogOn
    {
      get
      {
        return _logOnTextEdit.Text;
      }
      set
      {
        _logOnTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets the user password. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing the user password.</returns>
    public string Password
    {
      get
      {
        return _passwordTextEdit.Text;
      }
      set
      {
        _passwordTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets a value indicating whether a proxy must be used when connecting. 
    /// </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    public bool UseProxy
    {
      get
      {
        return _useProxyCheckEdit.Checked;
      }
      set
      {
        _useProxyCheckEdit.Checked = value;
      }
    }

    /// <summary> Gets or sets a value indicating whether proxy authentication is required. 
    /// </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12T</date>
    public bool AuthorizationRequired
    {
      get
      {
        return _requiresAuthorizationCheckEdit.Checked;
      }
      set
      {
        _requiresAuthorizationCheckEdit.Checked = value;
      }
    }

    /// <summary> Gets or sets the proxy host name or IP address. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12T</date>
    /// <returns>A value representing the proxy host name or IP address.</returns>
    public string ProxyAddress
    {
      get
      {
        return _proxyAddrTextEdit.Text;
      }
      set
      {
        _proxyAddrTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets the port number up to proxy connects. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    public int ProxyPort
    {
      get
      {
        return ResolvePort( _proxyPortTextEdit.Text );
      }
      set
      {
        _proxyPortTextEdit.Text = ResolveIntVal( value );
      }
    }
    #endregion

    #region Methods...
    private static int ResolvePort( string text )
    {
      if ( !String.IsNullOrEmpty( text ) )
      {
        // Convert.ToInt32 throws for text that is not a whole number or does not fit in an int.
        return Convert.ToInt32( text, CultureInfo.CurrentCulture );
      }
      // An empty port is reported as -1, and ResolveIntVal turns -1 back into an empty field. For
      // example, "" gives -1, which gives "", while "8080" gives 8080, which gives "8080".
      return -1;
    }

    private static string ResolveIntVal( int value )
    {
      // -1 is the marker for "no port" and shows as an empty field, and any other value is shown
      // as a number.
      return value == -1 ? "" : value.ToString( CultureInfo.CurrentUICulture );
    }
    #endregion

    #region Proxy Options...
    /// <summary>
    /// Gets or sets the proxy user name.
    /// </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing proxy user name.</returns>
    public string ProxyUserName
    {
      get
      {
        return _proxyUserTextEdit.Text;
      }
      set
      {
        _proxyUserTextEdit.Text = value;
      }
    }

    /// <summary> Gets or sets the proxy password. </summary>
    /// <cat>Data</cat>
    /// <date> 2007-10-12</date>
    /// <returns>A value representing proxy password.</returns>
    public string ProxyPassword
    {
      get
      {
        return _proxyPasswordTextEdit.Text;
      }
      set
      {
        _proxyPasswordTextEdit.Text = value;
      }
    }

    private void _useProxyCheckEdit_CheckedChanged( object sender, EventArgs e )
    {
      if ( _useProxyCheckEdit.Checked )
      {
        EnableProxyControls( true );
      }
      else
      {
        EnableProxyControls( false );
      }
    }

    private void EnableProxyControls( bool enable )
    {
      _requiresAuthorizationCheckEdit.Enabled = enable;
      _proxyAddrTextEdit.Enabled = enable;
      _proxyPortTextEdit.Enabled = enable;
      // The proxy credential fields are enabled only when the proxy is on and authorization is
      // checked. If the proxy is on but authorization is unchecked, they keep their current state.
      if ( _requiresAuthorizationCheckEdit.Checked && enable )
      {
        EnableAuthoControls( true );
      }
      // Turning the proxy off always disables the credential fields, whatever the authorization
      // box says.
      if ( !enable )
      {
        EnableAuthoControls( false );
      }
    }

    private void EnableAuthoControls( bool enable )
    {
      _proxyUserTextEdit.Enabled = enable;
      _proxyPasswordTextEdit.Enabled = enable;
    }

    private void _requiresAuthorizationCheckEdit_CheckedChanged( object sender, EventArgs e )
    {
      // The credential fields are enabled only while the proxy is in use, as in EnableProxyControls.
      EnableAuthoControls( _requiresAuthorizationCheckEdit.Checked && _useProxyCheckEdit.Checked );
    }

    private void _hostPortTextEdit_Validating( object sender, CancelEventArgs e )
    {
      e.Cancel = ValidateString( _hostPortTextEdit.Text );
    }

    private void _proxyPortTextEdit_Validating( object sender, CancelEventArgs e )
    {
      e.Cancel = ValidateString( _proxyPortTextEdit.Text );
    }

    private static bool ValidateString( string value )
    {
      // Empty text passes validation and later reads back as port -1.
      if ( !string.IsNullOrEmpty( value ) )
      {
        // Cancelling keeps focus in the editor. Text that is not a port number (0 to 65535) is
        // rejected.
        int port;
        return !int.TryParse( value, NumberStyles.Integer, CultureInfo.CurrentCulture, out port ) || port < 0 || port > 65535;
      }

      return false;
    }

    /// <summary>
    /// Runs only for OK. Cancel writes nothing back, so the stored settings stay as they were.
    /// </summary>
    private void _okSimpleButton_Click( object sender, EventArgs e )
    {
      ConnectionOptionsHandler.Instance.Communication.DeviceId = IdString;
      ConnectionOptionsHandler.Instance.Communication.DeviceName = DeviceName;
      ConnectionOptionsHandler.Instance.Communication.HostAddress = HostName;
      ConnectionOptionsHandler.Instance.Communication.HostPort = HostPort;
      ConnectionOptionsHandler.Instance.Communication.UserCredentials.LogOn = LogOn;
      // Hashes the password only when it is non-empty and differs from the stored value. The field
      // was loaded with the stored value, so leaving it unchanged does not hash it again, and
      // clearing it keeps the stored password.
      if ( !(string.IsNullOrEmpty( Password ) || ConnectionOptionsHandler.Instance.Communication.UserCredentials.Password == Password) )
        ConnectionOptionsHandler.Instance.Communication.UserCredentials.Password = Credentials.PasswordHash(Password );
      ConnectionOptionsHandler.Instance.Communication.UseProxy = UseProxy;
      ConnectionOptionsHandler.Instance.Communication.ProxyAddress = ProxyAddress;
      ConnectionOptionsHandler.Instance.Communication.ProxyPort = ProxyPort;
      ConnectionOptionsHandler.Instance.Communication.AuthorizationRequired = AuthorizationRequired;
      ConnectionOptionsHandler.Instance.Communication.ProxyCredentials.LogOn = ProxyUserName;
      // The proxy password is stored as entered, without hashing.
      ConnectionOptionsHandler.Instance.Communication.ProxyCredentials.Password = ProxyPassword;
      // Persists only after every field has been copied, so the saved settings reflect the whole
      // dialog.
      ConnectionOptionsHandler.Save();
    }
    #endregion
  }
}
