using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SimpleSerial
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Add the event handler for handling non-UI thread exceptions to the event.
            AppDomain.CurrentDomain.UnhandledException += new 
    UnhandledExceptionEventHandler(CurrentDomain_UnhandledException); 
 
            // Add the event handler for handling UI thread exceptions to the event. 
            Application.ThreadException += new 
                System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

     Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    Application.Run(new Form1());
          }
          public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
          {
            DialogResult result = DialogResult.Abort;
            try
            {
                string strFile = ".\\ErrorCCD" + (args.Length > 1 ? args[1] : "") + ".txt";
                using (StreamWriter sw = File.AppendText(strFile))
                {
                    sw.WriteLine("***********************************************");  
                    sw.WriteLine(">>> ErrorMessage " + System.DateTime.Now);
                    sw.WriteLine(e.Exception.Message);
                    sw.WriteLine(">>> StackTrace");
                    sw.WriteLine(e.Exception.StackTrace);
                    sw.WriteLine("***********************************************");
                    sw.WriteLine(" _ ");
                }

                result = MessageBox.Show("EXCEPTION: Please contact the developers with the following information:" +
                    "\n\n" + e.Exception.Message + e.Exception.StackTrace,
                    "Application Error", MessageBoxButtons.AbortRetryIgnore,MessageBoxIcon.Error);
            }
            finally
            {
                if (result == DialogResult.Abort)
                {
                    Application.Exit();
                }
            }
          }
          
        
        // Handle exception.
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = (Exception)e.ExceptionObject;
                string strFile = ".\\ErrorCCD" + (args.Length > 1 ? args[1] : "") + ".txt";
                using (StreamWriter sw = File.AppendText(strFile))
                {
                    sw.WriteLine("***********************************************");  
                    sw.WriteLine(">>> ErrorMessage " + System.DateTime.Now);
                    sw.WriteLine(ex.Message);
                    sw.WriteLine(">>> StackTrace");
                    sw.WriteLine(ex.StackTrace);
                    sw.WriteLine("***********************************************");
                    sw.WriteLine(" _ ");
                }

                MessageBox.Show("EXCEPTION: Please contact the developers with the following information:" +
                    "\n\n" + ex.Message + ex.StackTrace, 
                    "Fatal Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                Application.Exit();
            }
        }
        private static string[] args = Environment.GetCommandLineArgs();
    }
//INTERFACE////////////////////////////////
 
    public class  VSUtilWrapper  
  {
 
    [DllImport("VSUtil.dll", EntryPoint = "getStoreInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]  
    public static extern bool getStoreInfo(            
        [MarshalAs(UnmanagedType.LPStr)]string moduleID,
        [MarshalAs(UnmanagedType.LPStr)]ref String storeName,
        [MarshalAs(UnmanagedType.LPStr)]ref String storeSerial);
    
    public VSUtilWrapper() 
    {
    }

    public bool Check(ref string  namer, ref string  serialr)
    {
        string moduleId = "SYS_L01ASI";        
        string  storeName = new string('\0', 256); 
        string  storeSerial = new string('\0', 256);  

        bool result = getStoreInfo(moduleId, ref storeName, ref storeSerial); 
        namer = storeName.ToString();
        serialr = storeSerial.ToString();
        return result; 
    }
} 
}
    
namespace UsageLoggingExample
{
    // Class used to encapsulate the data to be passed to the remote service.	
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UsageLoggingMessage", Namespace="http://schemas.datacontract.org/2004/07/UsageLoggingExample")]
    public class UsageLoggingMessage : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string local_ipField;
        
        private string mod_dataField;
        
        private string mod_idField;
        
        private int msg_idField;
        
        private string pos_gatewayField;
        
        private string rmserver_gatewayField;
        
        private string rmserver_ipField;
        
        private string serialField;
        
        private string store_nameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string local_ip
        {
            get
            {
                return this.local_ipField;
            }
            set
            {
                this.local_ipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mod_data
        {
            get
            {
                return this.mod_dataField;
            }
            set
            {
                this.mod_dataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mod_id
        {
            get
            {
                return this.mod_idField;
            }
            set
            {
                this.mod_idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int msg_id
        {
            get
            {
                return this.msg_idField;
            }
            set
            {
                this.msg_idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pos_gateway
        {
            get
            {
                return this.pos_gatewayField;
            }
            set
            {
                this.pos_gatewayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rmserver_gateway
        {
            get
            {
                return this.rmserver_gatewayField;
            }
            set
            {
                this.rmserver_gatewayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rmserver_ip
        {
            get
            {
                return this.rmserver_ipField;
            }
            set
            {
                this.rmserver_ipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string serial
        {
            get
            {
                return this.serialField;
            }
            set
            {
                this.serialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string store_name
        {
            get
            {
                return this.store_nameField;
            }
            set
            {
                this.store_nameField = value;
            }
        }
    }
}


// Implementation code.
namespace UsageLoggingExample
{
    public static class Constants
    {
        public const int MSG_PRINTER_NOT_FOUND=-4;
        public const int MSG_FILE_MISSING=-3;
        public const int MSG_REQ_PROG_MISSING=-2; 
        public const int MSG_GENERIC_ERR=-1;
        public const int MSG_DEFAULT = 0;
          public const int  MSG_STARTED= 1;
         public const int   MSG_ALIVE=	2;
         public const int   MSG_KILLED=3;  
        
    }
}

// Proxy class used to make service calls.
[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class POSLoggingClient : System.ServiceModel.ClientBase<IPOSLogging>, IPOSLogging
{
    
    public POSLoggingClient()
    {
    }
    
    public POSLoggingClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }
    
    public POSLoggingClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public POSLoggingClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public POSLoggingClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }
    
    public void messageReceived(UsageLoggingExample.UsageLoggingMessage rlm)
    {
        base.Channel.messageReceived(rlm);
    }
}

// Service interface.
[System.ServiceModel.ServiceContractAttribute(Namespace="http://UsageLoggingExample", ConfigurationName="IPOSLogging")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IPOSLogging
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://UsageLoggingExample/IPOSLogging/messageReceived", ReplyAction="http://UsageLoggingExample/IPOSLogging/messageReceivedResponse")]
    void messageReceived(UsageLoggingExample.UsageLoggingMessage rlm);
    
}
