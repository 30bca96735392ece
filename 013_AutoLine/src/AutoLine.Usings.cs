using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using Common;
using Network;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;



namespace AutoLine
{
}
