using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;

namespace QuanoLor
{
    public partial class Mede8erConfig : Form
    {
        public Mede8erConfig()
        {
            InitializeComponent();
        }

 

        private string _Mede8erConfigPath = "";
        private void Mede8erConfig_Load(object sender, EventArgs e)
        {
            _Mede8erConfigPath = JukeBoxXMLRoutines.GetMede8erConfig();
            if (_Mede8erConfigPath.Length > 1)
            {
            }
        }

        private void cmdLocate_Click(object sender, EventArgs e)
        {
            GetMede8erInfo();
        }


 

        private void ParseConfigFile(string config)
        {
            bool startStorageAdding = false;
            bool endStorageAdding = false;

            string NFSIPAddress = "";

            // read the file
            // SHARES ARE LOCATED IN <STORAGE>...</STORAGE> TAGS
            string[] lines = System.IO.File.ReadAllLines(config);

            foreach (string l in lines)
            {
               // Lines are matched only when the tag starts at column zero. Indented tags never
               // switch parsing on.
               if (l.StartsWith("<Storage>"))
               {
                   startStorageAdding = true;
               }
               if (l.StartsWith(@"</Storage>"))
               {
                   endStorageAdding = true;
               }

               if (startStorageAdding == true)
               {
                    // for normal unix paths - if the line contains /tmp/ then it is a directory we can add to the listview
                    foreach (Match match in Regex.Matches(l, "CDATA\\[/tmp(.*?)>"))
                    {
                        //  this will display the added SMB shares
                        string mede8Path = match.ToString();
                        if (mede8Path.StartsWith(@"CDATA[/tmp/netb/mnt"))
                        {
                            // smb
                            NFSIPAddress = "";

                            // the host is always the start of the path - it could be an IP address or a machine name
                            string netbMnt = mede8Path.Substring(20, mede8Path.Length - 20);
                            // The regex match ends with '>', so this trims the last four
                            // characters of the match. The 20-character "CDATA[/tmp/netb/mnt"
                            // prefix was already removed on the line above.
                            netbMnt = netbMnt.Substring(0, netbMnt.Length - 4);

                            int indexOfSlash = netbMnt.IndexOf("/");
                            // Keeps everything from the first slash, which drops the leading host
                            // segment. For example, "host/share/dir" becomes "/share/dir". A value
                            // with no slash gives an IndexOf of -1, and Substring then throws.
                            netbMnt = netbMnt.Substring(indexOfSlash, netbMnt.Length - indexOfSlash);

                            netbMnt = "smb:/" + netbMnt;

                            lvOutput.Items.Add(netbMnt);
                        }
                        else if (mede8Path.StartsWith(@"CDATA[/tmp/nfs/mnt"))
                        {
                            // nfs
                            // the IP is added on the last tag - this points to the IP address
                            NFSIPAddress = mede8Path.Substring(18, mede8Path.Length - 18);
                            // The prefix "CDATA[/tmp/nfs/mnt" is 18 characters long. The last four
                            // characters of the match are then trimmed. The remainder is held in
                            // NFSIPAddress and used when a later <d> element builds its path.
                            NFSIPAddress = NFSIPAddress.Substring(0, NFSIPAddress.Length - 4);
                        }
                    }

                    // MUST BE DONE LAST BECAUSE IT GIVES US THE IP ADDRESS
                    // for nfs paths - if the line contains <d> then we need to build the path from it

                    foreach (Match match in Regex.Matches(l, "<d>(.*?)</d>"))
                    {
                        string mede8Path = match.ToString();
                        // Drops the 3-character "<d>" opening tag.
                        mede8Path = mede8Path.Substring(3);
                        // Drops the 4-character "</d>" closing tag.
                        mede8Path = mede8Path.Substring(0, mede8Path.Length - 4);

                        // Colons are removed from the content so the only colon left is the one
                        // added as a separator below.
                        mede8Path = mede8Path.Replace(":", "");

                        mede8Path = "nfs://" + mede8Path + ":";

                        lvOutput.Items.Add(mede8Path + NFSIPAddress);

                    }

                    // The flags are reset after the closing line has been scanned, so anything on
                    // the </Storage> line itself is still parsed.
                    if (endStorageAdding == true)
                    {
                        startStorageAdding = false;
                        endStorageAdding = false;
                    }
               }
            } // next
        }


  private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();   
        }


        public string Mede8erPath
        {
            get
            {
              string path = "";
              // Returns an empty string when nothing is selected. Callers should also check
              // PressedUse.
              if (lvOutput.SelectedItems.Count > 0)
               {
               path = lvOutput.SelectedItems[0].SubItems[0].Text.Trim();
              }
              return path;
            }
        }



        private void cmdUse_Click(object sender, EventArgs e)
        {
           // Use requires a selection, so Mede8erPath is non-empty whenever PressedUse is true.
           if (lvOutput.SelectedItems.Count == 0)
            {
                MessageBox.Show("You need to select one of Mede8er paths");
                return;
            }
           // This lets the caller tell a confirmed choice apart from Cancel or closing the window.
           _PressedUse = true;          
           this.Close();
        }

        private bool _PressedUse = false;
        public bool PressedUse
        {
            get
            {
                return _PressedUse;
            }
        }




        // IP
        private string _Mede8erIP = "";


        // 1186 autodiscover
        public void SearchForMede8er()
        {
            string toSend = "hello thisis Med8erJukebox";
            Byte[] senddata = Encoding.ASCII.GetBytes(toSend);

            // there could be more than one Mede8er
            // only the first Mede8er that responds will be used

            //if this fails with a time out - make sure your router isn't interfering with broadcasting.
            IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
            // One socket on port 1186 sends the broadcast and listens for the first reply, so it is
            // bound before a player can answer. With several players on the network, only the
            // first one to answer is used.
            UdpClient recUDP = new UdpClient(1186, AddressFamily.InterNetwork);

            // stop this UDP thing from hanging - time out after 5 seconds
            recUDP.Client.ReceiveTimeout = 5000;

            try
            {
                recUDP.EnableBroadcast = true;

                IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, 1186);

                recUDP.Send(senddata, senddata.Length, ep);

                // Returns the UDP datagram that was sent by the remote host.
         
                Byte[] recvData;
                string response;
                // remoteEP is the IP address of the remote host that sent the datagram. The socket
                // also gets its own broadcast back, which is skipped.
                do
                {
                    recvData = recUDP.Receive(ref remoteEP);
                    // ASCII contains the datagram that was sent
                    response = Encoding.ASCII.GetString(recvData);
                } while (response == toSend);

                recUDP.Close();

                // Apart from the broadcast itself, the reply's content is not checked. Any other
                // datagram arriving on port 1186 within the timeout is taken as the player.
                _Mede8erIP = remoteEP.Address.ToString();
            }

            catch (SocketException)
            {
                // sometimes nothing comes back - maybe because Mede8er is in Wifi
                recUDP.Close();
                // An empty address makes GetMede8erInfo skip the config search, so the list stays
                // unchanged.
                _Mede8erIP = "";
                MessageBox.Show("Mede8er Couldn't Be Found");
            }

            catch
            {
                recUDP.Close();
                throw;
            }
        }



        public void GetSharesFromMede8er()
        {
            Stack<string> windowsShares = cNetwork.EnumNetShares(_Mede8erIP);
            foreach (string share in windowsShares)
            {
                if (share != "IPC$")
                {
                    MessageBox.Show("searching: " + share);
                    Stack<string> HasConfigFile = cJukeboxUtilities.GetDirectories(@"\\" + _Mede8erIP + @"\" + share, "mede8er.cfg");
                    foreach (string confFile in HasConfigFile)
                    {
                        MessageBox.Show(confFile);
                    }
                }
            }
        }



        private string SearchForConfigFile()
        {
            Stack<string> windowsShares = cNetwork.EnumNetShares(_Mede8erIP);

            string mede8erSourceConfigFile = "";

            foreach (string share in windowsShares)
            {
                // The first share that contains the config file wins, and the remaining shares are
                // not searched.
                if (mede8erSourceConfigFile != "")
                {
                    break;
                }
                // IPC$ is skipped because it is not a file share.
                if (share != "IPC$")
                {
                    Stack<string> HasConfigFile = cJukeboxUtilities.GetDirectories(@"\\" + _Mede8erIP + @"\" + share, "mede8er.cfg");
                    foreach (string confFile in HasConfigFile)
                    {
                        // Only the first directory returned is used. The file name is appended
                        // because GetDirectories is given "mede8er.cfg" and these results are
                        // joined with that name.
                        mede8erSourceConfigFile = confFile + "\\mede8er.cfg";
                        break;
                    }
                }
            }

            return mede8erSourceConfigFile;
        }


        private void GetMede8erInfo()
        {
                // search for valid Mede8Er
                SearchForMede8er();
                 
                // Discovery either sets the address or leaves it empty. Both a missing player and
                // a missing config leave the list as it was.
                if ( _Mede8erIP != "")
                {
                    string mede8erConfigPath = SearchForConfigFile();
                    if (mede8erConfigPath != "")
                    {
                        lvOutput.Items.Clear();
                        ParseConfigFile(mede8erConfigPath);
                        ShowMede8erShares();
                    }
                }
        }

        private void ShowMede8erShares()
        {
            Stack<string> windowsShares = cNetwork.EnumNetShares(_Mede8erIP);
            foreach (string share in windowsShares)
            {
                if (share != "IPC$")
                {
                    // Share entries are appended after the parsed storage paths. Locate clears the
                    // list first, so pressing it again lists each entry once.
                    lvOutput.Items.Add("storage_label://" + share);
                }
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // for testing mede8er paths
            OpenFileDialog openFileDialog2 = new OpenFileDialog();

            openFileDialog2.InitialDirectory = "c:\\";
            openFileDialog2.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            openFileDialog2.FilterIndex = 1;
            openFileDialog2.RestoreDirectory = true;

            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is parsed directly, without discovery, and its path is stored
                // for later sessions.
                _Mede8erConfigPath = openFileDialog2.FileName;
                // save this so the file is known for next time
                JukeBoxXMLRoutines.AddMede8erConfigPath(_Mede8erConfigPath);
                ParseConfigFile(_Mede8erConfigPath);
            }
        }

    }
}
