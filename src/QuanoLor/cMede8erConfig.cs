using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net;


namespace QuanoLor
{
    public class cMede8erConfig
    {
        /// <summary>
        /// Broadcasts a knock on UDP port 1186 and returns the address of the first reply within 5
        /// seconds, or "" on timeout.
        /// </summary>
        public static string GetMede8erConfig()
        {
            //Logic: Send a Knock to the Med8er, watch for a response


            string broadcast = "hello thisis Med8erJukebox";
            string ip = "";

            Byte[] sendBytes = Encoding.ASCII.GetBytes(broadcast);
            using (UdpClient listener = new UdpClient(int.Parse("1186"), AddressFamily.InterNetwork))
            {
                listener.EnableBroadcast = true;
                IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, int.Parse("1186"));
                listener.Connect(ep);
                //Do Knock
                listener.Send(sendBytes, sendBytes.Length);
                // The sending socket is closed before the receiving one binds the same port, since
                // both use 1186.
                listener.Close();
            }

            IPEndPoint groupEP = new IPEndPoint(IPAddress.Any, 0);
            UdpClient Listener = new UdpClient(int.Parse("1186"));
            Listener.Client.ReceiveTimeout = 5000;
            try
            {
                byte[] receivedData = Listener.Receive(ref groupEP);
                string receivedString = Encoding.ASCII.GetString(receivedData);
                Listener.Close();

                ip = groupEP.Address.ToString();
            }
            catch (SocketException)
            {
                //Catch the exception without doing anything so the UDP client can continue working.
                Listener.Close();
                ip = "";
            }
            catch
            {
                Listener.Close();
                throw;
            }



            return ip;
        }



    }
}
