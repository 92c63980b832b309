/*
 * A shared static toolbox for a desktop test tool. It holds the placeholder tokens used in label
 * text, builds menu and server-list data from localized resources, and queries the network: local
 * IPv4 address, gateway, MAC, adapter names from WMI and the registry, public IP, and ping probes
 * of a subnet. It also provides MAC, hex and character-code string conversions, MD5 digests, and a
 * table that maps SDK error codes to localized messages. Most members are static and share mutable
 * static fields. GetAddressIP writes MACaddress and curGateway as side effects, and GetIPS caches
 * a ".1" address in strIPs, which GetIPs, GetIPsEx and GetIPS(ref int) then read. Instance members
 * need the lazily created singleton Instance, whose first creation also fills the error table
 * through SeErrorString.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ToolModels;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using System.IO;
using InTheHand.Net.Sockets;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Policy;

namespace ToolCore
{
    /// <summary>
    /// The constructor is private, so the instance members (menu templates, GetMac, GetMacEx) are
    /// reached only through Instance. The static members need no instance.
    /// </summary>
    public class ToolStatics
    {
        /// <summary>
        /// These label texts are read from LangHelper once, when the type is first initialized, so
        /// a later language change does not update them. Each resource key ends with the same word
        /// as the matching caret token in textStyleN_1 below.
        /// </summary>
        public static string textStyle1 = LangHelper.GetResource("ToolCore_ToolStatics_SN1");
        public static string textStyle2 = LangHelper.GetResource("ToolCore_ToolStatics_IP");
        public static string textStyle3 = LangHelper.GetResource("ToolCore_ToolStatics_MAC");
        public static string textStyle4 = LangHelper.GetResource("ToolCore_ToolStatics_BRDNAME");
        public static string textStyle5 = LangHelper.GetResource("ToolCore_ToolStatics_BRDTYPE");
        public static string textStyle6 = LangHelper.GetResource("ToolCore_ToolStatics_VERSION");
        public static string textStyle7 = LangHelper.GetResource("ToolCore_ToolStatics_DATE1");
        public static string textStyle8 = LangHelper.GetResource("ToolCore_ToolStatics_DATE2");
        public static string textStyle9 = LangHelper.GetResource("ToolCore_ToolStatics_TIME1");
        public static string textStyle10 = LangHelper.GetResource("ToolCore_ToolStatics_TIME2");
        public static string textStyle11 = LangHelper.GetResource("ToolCore_ToolStatics_CXEI");
        public static string textStyle12 = LangHelper.GetResource("ToolCore_ToolStatics_SN");
        public static string textStyle13 = LangHelper.GetResource("ToolCore_ToolStatics_MAC1");
        public static string textStyle14 = LangHelper.GetResource("ToolCore_ToolStatics_MAC2");
        public static string textStyle15 = LangHelper.GetResource("ToolCore_ToolStatics_CTNID");
        public static string textStyle16 = LangHelper.GetResource("ToolCore_ToolStatics_DEVNUM");
        public static string textStyle17 = LangHelper.GetResource("ToolCore_ToolStatics_DEVPWD");
        /// <summary>
        /// Unlike textStyle1 to textStyle17, these labels are fixed text with their caret token
        /// written inline, for example "DID:" followed by the DID token. They are therefore not
        /// localized.
        /// </summary>
        public const string textStyle19 = "CMIIT ID:^CMIIT^";
        public const string textStyle01 = "DID:^DID^";
        public const string textStyle02 = "ICCID:^ICCID^";
        public const string textStyle20 = "UID:^P6SUID^";
        public const string textStyle21 = "TUYAUID:^TUYAUID^";
        public const string textStyle22 = "TUYAPID:^TUYAPID^";

        /// <summary>
        /// Each constant is the bare caret-wrapped token on its own. For the inline constants
        /// above, it is the part after the label, so textStyle01_1 equals textStyle01 with "DID:"
        /// removed.
        /// </summary>
        public const string textStyle1_1 = "^SN1^";
        public const string textStyle2_1 = "^IP^";
        public const string textStyle3_1 = "^MAC^";
        public const string textStyle4_1 = "^BRDNAME^";
        public const string textStyle5_1 = "^BRDTYPE^";
        public const string textStyle6_1 = "^VERSION^";
        public const string textStyle7_1 = "^DATE1^";
        public const string textStyle8_1 = "^DATE2^";
        public const string textStyle9_1 = "^TIME1^";
        public const string textStyle10_1 = "^TIME2^";
        public const string textStyle11_1 = "^CXEI^";
        public const string textStyle12_1 = "^SN^";
        public const string textStyle13_1 = "^MAC1^";
        public const string textStyle14_1 = "^MAC2^";
        public const string textStyle15_1 = "^CTNID^";
        public const string textStyle16_1 = "^DEVNUM^";
        public const string textStyle17_1 = "^DEVPWD^";
        public const string textStyle19_1 = "^CMIIT^";
        public const string textStyle01_1 = "^DID^";
        public const string textStyle02_1 = "^ICCID^";
        public const string textStyle20_1 = "^P6SUID^";
        public const string textStyle21_1 = "^TUYAUID^";
        public const string textStyle22_1 = "^TUYAPID^";

        /// <summary>
        /// Entries are separated by full-width commas, except a single ASCII comma before B1/2, so
        /// any split of this text has to treat both characters as separators.
        /// </summary>
        public static string SrtAIOTRQAll = "A3/2，A3/3，A3/4，A3/5，A4/2，A4/3，A5/2，A5/3，A6/4，A7/2，A7/3，A8/2，A8/3，A9/4，C1/1，C1/2，C1/3，C1/4，C1/5，C2/1，C2/2，C2/3，C2/4，C2/5，C3/1，C3/2，C3/3，C3/4，C3/5，L1/1，L1/2，L1/3，L1/4，L1/5，L2/1，L2/2，L2/3，L2/4，L2/5,B1/2，B1/4，B2/2，B2/4";

        /// <summary>
        /// Holds the colon-separated, uppercase MAC of the interface that GetAddressIP chose most
        /// recently. It stays empty until that method finds an IPv4 address.
        /// </summary>
        public static string MACaddress = "";

        /// <summary>
        /// Maps integer SDK error codes to display messages. It is empty until SeErrorString runs,
        /// which happens when Instance is first created.
        /// </summary>
        public static Dictionary<int,string> keyValuePairsErr = new Dictionary<int, string>();
        #region 设置菜单
        /// <summary>
        /// Static, so every caller shares one list. It stays null until SetMenuTemplate runs, and
        /// until then GetMenuTemplates returns null.
        /// </summary>
        private static List<MenuModel> templates = null;
        /// <summary>
        /// Rebuilds the shared list in place. An existing list is cleared rather than replaced, so
        /// any reference already handed out by GetMenuTemplates sees the new entries. An exception,
        /// such as an image resource failing to load, is logged, and the list keeps whatever
        /// entries were added before it.
        /// </summary>
        public void SetMenuTemplate()
        {
            try
            {
                if (templates == null)
                {
                    templates = new List<MenuModel>();
                }
                else
                {
                    templates.Clear();
                }

                // Only this first entry uses light grey text (RGB 238, 238, 238); every later
                // entry is black. Six spaces are appended to some names and not to others.
                templates.Add(new MenuModel()
                {
                    NO = "001",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/首页.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Color.FromRgb(238, 238, 238)),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_1") + "      "
                });
                 templates.Add(new MenuModel()
                {
                    NO = "002",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/参数配置.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_2")
                });
                templates.Add(new MenuModel()
                {
                    NO = "003",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/工具箱.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_3") + "      "
                });
                templates.Add(new MenuModel()
                {
                    NO = "004",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/用户.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_4")
                });
                templates.Add(new MenuModel()
                {
                    NO = "005",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/数据.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_5")
                });
                // Entry "008" reuses the image and resource key of "005", with padding added.
                // Entries keep insertion order, so "008" sits between "005" and "006", and
                // anything that works by position rather than by NO sees that order.
                templates.Add(new MenuModel()
                {
                    NO = "008",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/数据.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_5") + "      "
                });

                templates.Add(new MenuModel()
                {
                    NO = "006",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/设置.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_6") + "      "
                });
                templates.Add(new MenuModel()
                {
                    NO = "007",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/关于.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_7") + "      "
                });

                // The last entry uses the resource key Menu_9. No Menu_8 key is looked up anywhere
                // in this list.
                templates.Add(new MenuModel()
                {
                    NO = "009",
                    BMPBrush = new ImageBrush() { Stretch = Stretch.Fill, ImageSource = new BitmapImage(new Uri("pack://application:,,,/EasyTestTool;component/Images/扳手.png", UriKind.RelativeOrAbsolute)) },
                    TextBrush = new SolidColorBrush(Colors.Black),
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_Menu_9") + "      "
                });
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("static Statics  " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the shared static list itself, not a copy, so changes a caller makes to it
        /// affect every later caller.
        /// </summary>
        public List<MenuModel> GetMenuTemplates()
        {
            return templates;

        }

        #endregion

        /// <summary>
        /// The lock object used by the double-checked creation in Instance.
        /// </summary>
        static object _sLock = new object();
        private ToolStatics() { }

        static ToolStatics _instance;

        /// <summary>
        /// Uses double-checked locking. The outer null test avoids taking the lock once the
        /// singleton exists, and the inner test stops two threads that both passed the outer test
        /// from each creating an instance. SeErrorString runs inside the lock, straight after the
        /// first and only creation.
        /// </summary>
        public static ToolStatics Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_sLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new ToolStatics();
                            SeErrorString();
                        }
                    }
                }
                return _instance;
            }

        }

        /// <summary>
        /// GetExecutingAssembly returns the assembly that contains this code, so this is the
        /// version of the ToolCore library, not necessarily the version of the program that hosts
        /// it.
        /// </summary>
        public static Version GetEdition()
        {
           return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Writes a diagnostic block for every network interface to the console. Each adapter is
        /// labelled from its registry Connection key under the network adapter class: a
        /// PnpInstanceID starting with "PCI" means a physical card (the ID is appended to the
        /// label), MediaSubType 1 means virtual, 2 means wireless, and anything else keeps the
        /// unknown-adapter label.
        /// </summary>
        public static void ShowNetworkInterfaceMessage()
        {
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                string strNetworkName = "未知网卡";
                string subkey = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + n.Id + @"\Connection";
                // Opened read-only. The result is null when the adapter has no Connection subkey,
                // and then the label stays the unknown-adapter text.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(subkey, false);
                if (rk != null)
                {
                    var pnpInstanceId = rk.GetValue("PnpInstanceID", "").ToString();
                    int mediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                    // The length test guards the Substring call. For example, an ID such as
                    // "PCI\VEN_..." passes the test and is labelled as a physical card.
                    if (pnpInstanceId.Length > 3 &&
                        pnpInstanceId.Substring(0, 3) == "PCI")
                    {
                        strNetworkName = "物理网卡" + pnpInstanceId;
                    }
                    else if (mediaSubType == 1)
                    {
                        strNetworkName = "虚拟网卡";
                    }
                    else if (mediaSubType == 2)
                    {
                        strNetworkName = "无线网卡";
                    }
                }
                Console.WriteLine("-----------------------------------------------------------");
                Console.WriteLine("-- {0}", strNetworkName);
                Console.WriteLine("-----------------------------------------------------------");
                Console.WriteLine("Id .................. : {0}", n.Id);
                Console.WriteLine("Name ................ : {0}", n.Name);
                Console.WriteLine("Description ......... : {0}", n.Description);
                Console.WriteLine("Interface type ...... : {0}", n.NetworkInterfaceType);
                Console.WriteLine("Is receive only...... : {0}", n.IsReceiveOnly);
                Console.WriteLine("Multicast............ : {0}", n.SupportsMulticast);
                Console.WriteLine("Speed ............... : {0}", n.Speed);
                Console.WriteLine("Physical Address .... : {0}", n.GetPhysicalAddress().ToString());
                foreach (UnicastIPAddressInformation ip in n.GetIPProperties().UnicastAddresses)
                {
                    // Only IPv4 addresses are printed; IPv6 unicast addresses are skipped.
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        Console.WriteLine("Ip Address .......... : {0}", ip.Address);
                    }
                }
                Console.WriteLine();
            }
        }



        /// <summary>
        /// 获取Mac地址
        /// </summary>
        public static string GetMacAddress()
        {
            // Takes the first interface, in enumeration order, that is up and not loopback. Unlike
            // GetAddressIP, it gives no preference to wireless.
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(item => item.OperationalStatus == OperationalStatus.Up && item.NetworkInterfaceType != NetworkInterfaceType.Loopback);

            if (nic != null)
            {
                var bytes = nic.GetPhysicalAddress().GetAddressBytes();
                // Writes each byte as two uppercase hex digits joined by colons, for example bytes
                // 0x00 0x1A 0x2B 0x3C 0x4D 0x5E become "00:1A:2B:3C:4D:5E". The method returns
                // null when no interface qualifies.
                return string.Join(":", bytes.Select(b => b.ToString("X2")));
            }

            return null;
        }

        /// <summary>
        /// The most recent IPv4 gateway recorded by GetAddressIP. It persists across calls and
        /// decides whether a later call replaces it.
        /// </summary>
        public static string curGateway = "";
        /// <summary>
        /// 根据网卡获取IP
        /// </summary>
        public static string GetAddressIP(bool isMacAdd=false)
        {
            // The interface is chosen by successive overrides. First nets[0] (skipped when
            // isMacAdd is true), then the first interface that is up and not loopback, then the
            // first interface that is up and wireless. A wireless interface therefore wins
            // whenever one is up. With isMacAdd true and no interface up, n stays null and the
            // fallback address is returned.
            string strIP = "";
            try
            {
                NetworkInterface[] nets = NetworkInterface.GetAllNetworkInterfaces();

                var nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(item => item.OperationalStatus == OperationalStatus.Up && item.NetworkInterfaceType != NetworkInterfaceType.Loopback); // Loopback: 环回地址：127.0.0.1

                var wifiNic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(item => item.OperationalStatus == OperationalStatus.Up && item.NetworkInterfaceType == NetworkInterfaceType.Wireless80211); // 选择无线网卡
                if (nets.Length > 0)
                {
                    NetworkInterface n = null;
                    if(!isMacAdd)
                        n = nets[0];
                    if (nic != null)
                        n = nic;
                    if (wifiNic != null)
                        n = wifiNic;
                    if (n != null)
                    {
                        IPInterfaceProperties ip = n.GetIPProperties();
                        GatewayIPAddressInformationCollection gatewaycol = ip.GatewayAddresses;
                        // Only the first IPv4 unicast address is used. MACaddress is refreshed
                        // only when such an address exists. PhysicalAddress.ToString gives 12 hex
                        // digits with no separators, and GetMasAddress inserts the colons.
                        foreach (UnicastIPAddressInformation iPAddressInformation in ip.UnicastAddresses)
                        {
                            if (iPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                strIP = iPAddressInformation.Address.ToString();
                                MACaddress = GetMasAddress(n.GetPhysicalAddress().ToString(), ':');
                                break;
                            }
                        }
                        if (gatewaycol.Count > 0)
                        {
                            bool updateGateway = false;
                            if(!string.IsNullOrWhiteSpace(curGateway))
                            {
                                string[] ipParts = strIP.Split('.');
                                if(ipParts!=null && ipParts.Length>3)
                                {
                                    string subnetPrefix = ipParts[0]+"."+ ipParts[1] + "." + ipParts[2];
                                    if(!curGateway.Contains(subnetPrefix))
                                           updateGateway = true;
                                }
                            }
                            else
                            {
                                updateGateway = true;
                            }
                            if(updateGateway)
                            {
                                // Takes the first IPv4 gateway. If the interface has only IPv6
                                // gateways, curGateway keeps its previous value.
                                foreach (var gateway in ip.GatewayAddresses)
                                {
                                    if (gateway.Address.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        curGateway = gateway.Address.ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // This fallback sits inside the try block. An exception thrown earlier therefore
                // skips it, and the method returns whatever strIP held at that point, possibly an
                // empty string.
                if (string.IsNullOrEmpty(strIP))
                {
                    strIP = "192.168.1.1"; // 提供默认值以防止空字符串
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetAddressIP");
            }

            return strIP;

        }

        /// <summary>
        /// Returns the response body of a public IP-echo web service as text. On any failure it
        /// returns a fixed sentence instead of an address, and that sentence never equals an
        /// interface address in the comparisons made by the callers below.
        /// </summary>
        public static string GetPublicIP()
        {
            try
            {
                return new WebClient().DownloadString("http://ipinfo.io/ip");
            }
            catch
            {
                return "Unable to retrieve your public IP address.";
            }
        }

        /// <summary>
        /// 获取公网接口名字
        /// </summary>
        public static List<NetworkInterface> GetPublicIPAddress(out string ipaddr, out string Mask, out string Gateway)
        {
            // Returns every interface that is up. The out values come from an interface whose IPv4
            // address equals the public IP text. When that text is blank, the first IPv4 address
            // of each up interface is taken in turn, so the last such interface's values remain.
            // When the lookup failed, its message never matches and the out values stay empty.
            List<NetworkInterface> networkInterfaces = null;
            string strPublicIP = GetPublicIP();

            // The out parameters are set to empty strings before the try block, so they hold a
            // value even when an exception or a missing match leaves them otherwise untouched.
            ipaddr = Mask = Gateway = "";
            try
            {
                networkInterfaces = new List<NetworkInterface>();
                foreach (NetworkInterface nets in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nets.OperationalStatus == OperationalStatus.Up)
                    {
                        networkInterfaces.Add(nets);
                        NetworkInterface n = nets;
                        if (n != null)
                        {
                            IPInterfaceProperties ip = n.GetIPProperties();
                            GatewayIPAddressInformationCollection gatewaycol = ip.GatewayAddresses;
                            foreach (UnicastIPAddressInformation iPAddressInformation in ip.UnicastAddresses)
                            {
                                if (!string.IsNullOrWhiteSpace(strPublicIP) && strPublicIP == iPAddressInformation.Address.ToString())
                                {
                                    if (iPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        ipaddr = iPAddressInformation.Address.ToString();
                                        // Reading IPv4Mask is safe here because the address was
                                        // just checked to be IPv4.
                                        Mask = iPAddressInformation.IPv4Mask.ToString();
                                        GatewayIPAddressInformationCollection GatewayAddresses = n.GetIPProperties().GatewayAddresses;
                                        if (GatewayAddresses != null)
                                        {
                                            if (GatewayAddresses.Count > 0)
                                            {
                                                Gateway = GatewayAddresses[0].Address.ToString();
                                                // Both this break and the one after it leave only
                                                // the loop over addresses. The outer loop continues,
                                                // and a later up interface can overwrite the out
                                                // values.
                                                break;
                                            }
                                        }
                                        break;
                                    }

                                }
                                if (string.IsNullOrWhiteSpace(strPublicIP))
                                {
                                    if (iPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        ipaddr = iPAddressInformation.Address.ToString();
                                        Mask = iPAddressInformation.IPv4Mask.ToString();
                                        GatewayIPAddressInformationCollection GatewayAddresses = n.GetIPProperties().GatewayAddresses;
                                        if (GatewayAddresses != null)
                                        {
                                            if (GatewayAddresses.Count > 0)
                                            {
                                                Gateway = GatewayAddresses[0].Address.ToString();
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetAddressIP");
            }

            return networkInterfaces;

        }

        /// <summary>
        /// 获取网络接口
        /// </summary>
        public static NetworkInterface[] GetAllIPAddress()
        {
            // Every call first makes the public-IP web request and waits for it before
            // enumerating. All interfaces are returned whatever their state, and null is returned
            // when there are none or enumeration throws.
            string strPublicIP = GetPublicIP();
            try
            {
                NetworkInterface[] nets = NetworkInterface.GetAllNetworkInterfaces();
                if (nets.Length > 0)
                {
                    return nets;
                }
                
               

            }
            catch (Exception ex)
            {
                Logger.Error(ex, "GetAddressIP");
            }

            return null;

        }

        /// <summary>
        /// Only a 12-character input is split into six pairs joined by the given separator, for
        /// example "001a2b3c4d5e" with ':' gives "00:1A:2B:3C:4D:5E". Any other length is returned
        /// unchanged except for upper-casing. A null MAC throws.
        /// </summary>
        public static string GetMasAddress(string MAC, char space)
        {
            string formatted = MAC;
            if (MAC.Length == 12)
            {
                formatted = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", MAC.Substring(0, 2), space, MAC.Substring(2, 2), space, MAC.Substring(4, 2), space, MAC.Substring(6, 2), space, MAC.Substring(8, 2), space, MAC.Substring(10, 2));

            }

            return formatted.ToUpper();
        }

        /// <summary>
        /// Strips ':' and '-' and upper-cases the result, for example "00-1a-2b-3c-4d-5e" gives
        /// "001A2B3C4D5E". Inputs that are null, empty or shorter than 12 characters give null.
        /// </summary>
        public static string GetMasAddressEx(string MAC)
        {
            string Mac = null;
            if (!string.IsNullOrEmpty(MAC))
            {
                if (MAC.Length >= 12)
                {
                    Mac = MAC.Replace(":", "");
                    Mac = Mac.Replace("-", "").ToUpper();
                }
            }

            return Mac;
        }

        /// <summary>
        /// Parses separated hex octets into a six-byte array, for example "00:1A:2B:3C:4D:5E" gives
        /// 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E. Short or empty input leaves the array all zero. A
        /// 12-digit string with no separators is read as one large number, and Convert.ToByte then
        /// throws OverflowException.
        /// </summary>
        public static byte[] btMasAddressEx(string MAC)
        {
            byte[] macBytes = new byte[6];
            if (!string.IsNullOrEmpty(MAC))
            {
                if (MAC.Length >= 12)
                {
                    string[] octets = MAC.Split(new char[2] { ':', '-' });
                    int i = 0;
                    foreach (string s in octets)
                    {
                        int data = Convert.ToInt32(s, 16);
                        macBytes[i++] = Convert.ToByte(data);
                    }
                }
            }

            return macBytes;
        }

        /// <summary>
        /// 1. Win32_NetworkAdapter 获取的是网络接口的所有配配置
        /// 2. Win32_NetworkAdapterConfiguration 主要是获取当前网络信息，诸如IP地址、当前网关以及TC/IP。WMI 为我们提供了一种方式来对远程机器的网卡属性进行设置，通常也可以用来配置 IP 地址或网关
        /// 3. 获取本机当前活动的网卡MAC地址:  SELECT * FROM Win32_NetworkAdapter WHERE MACAddress IS NOT NULL AND NetEnabled = True AND PNPDeviceID LIKE 'PCI%';
        /// 4. 获取所有可用的网络接口卡(NIC)的MAC地址:  SELECT * FROM Win32_NetworkAdapter WHERE MACAddress IS NOT NULL;      
        /// 5. SELECT DeviceID, Name, Manufacturer FROM Win32_NetworkAdapter WHERE NetConnectionStatus=2 AND PNPDeviceID LIKE 'PCI%';
        /// </summary>
        public static string GetActivatedAdaptorMacAddress(bool isGetName)
        {
            // Returns "" without querying when isGetName is false. Otherwise it queries WMI for
            // adapters that are connected (NetConnectionStatus 2), have a PCI device ID, have a
            // MAC, and do not list Microsoft as manufacturer. It returns the Name of the first one
            // that has a name, which is the adapter name, not its MAC.
            if (!isGetName)
                return "";
            ManagementObjectSearcher mosNIC = new ManagementObjectSearcher("SELECT DeviceID, MACAddress,Name, NetworkAddresses FROM Win32_NetworkAdapter WHERE NetConnectionStatus=2 AND PNPDeviceID LIKE 'PCI%' AND ((MACAddress Is Not NULL) AND (Manufacturer <> 'Microsoft'))");
            ManagementObjectCollection moc = mosNIC.Get();
            string adapterName = "";
            foreach (ManagementObject mo in moc)
            {
                string name = (string)mo["Name"];
                if (name != null)
                {
                    adapterName = name;
                    break;
                }

            }

            return adapterName;
        }
        public static string GetActivatedAdaptorMacAddressEx()
        {

            // Drops the connection and PCI filters. The loop does not break, so the last named
            // adapter enumerated is returned, or "" when there is none.
            ManagementObjectSearcher mosNIC = new ManagementObjectSearcher("SELECT DeviceID, MACAddress,Name, NetworkAddresses FROM Win32_NetworkAdapter WHERE  ((MACAddress Is Not NULL) AND (Manufacturer <> 'Microsoft'))");
            ManagementObjectCollection moc = mosNIC.Get();
            string adapterName = "";
            foreach (ManagementObject mo in moc)
            {
                string name = (string)mo["Name"];
                if (name != null)
                {
                    adapterName = name;
                }

            }

            return adapterName;
        }

        /// <summary>
        /// Formats the first six bytes as dash-separated uppercase hex, for example
        /// "00-1A-2B-3C-4D-5E". Any further bytes are ignored, fewer than six give an empty string,
        /// and a null array throws.
        /// </summary>
        public string GetMac(byte[] vsMac)
        {
            if (vsMac.Length >= 6)
            {
                return string.Format("{0}-{1}-{2}-{3}-{4}-{5}", vsMac[0].ToString("X2"),
                    vsMac[1].ToString("X2"), vsMac[2].ToString("X2"), vsMac[3].ToString("X2"),
                    vsMac[4].ToString("X2"), vsMac[5].ToString("X2"));
            }
            return string.Empty;
        }

        /// <summary>
        /// Same rule as GetMac, but colon-separated, for example "00:1A:2B:3C:4D:5E".
        /// </summary>
        public string GetMacEx(byte[] vsMac)
        {
            if (vsMac.Length >= 6)
            {
                return string.Format("{0}:{1}:{2}:{3}:{4}:{5}", vsMac[0].ToString("X2"),
                    vsMac[1].ToString("X2"), vsMac[2].ToString("X2"), vsMac[3].ToString("X2"),
                    vsMac[4].ToString("X2"), vsMac[5].ToString("X2"));
            }
            return string.Empty;
        }

        /// <summary>
        /// Starts at 96 and overwrites the value with each Win32_DesktopMonitor instance, so with
        /// several monitors the last one enumerated wins. When no instance exists, 96 is returned.
        /// </summary>
        public static double GetDpiByManagement()
        {
            double dpi = 96.0;
            using (ManagementClass mc = new ManagementClass("Win32_DesktopMonitor"))
            {
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    if (moc != null)
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            dpi = Double.Parse(mo.Properties["PixelsPerXLogicalInch"].Value.ToString());
                            var dpiY = Double.Parse(mo.Properties["PixelsPerYLogicalInch"].Value.ToString());
                        }
                    }
                }
            }
            return dpi;
        }

        /// <summary>
        /// Divides 25.4 (millimetres per inch) by the argument. With a dots-per-inch value of 96,
        /// the result is 0.2646, which is the length of one dot in millimetres.
        /// </summary>
        public static double DipToCm(double dip)
        {
            return (25.4 / dip);
        }
        /// <summary>
        /// Divides the argument by 25.4. At 96 dots per inch this gives about 3.78 dots per
        /// millimetre.
        /// </summary>
        public static double CmToDip(double dip)
        {
            return (dip / 25.4);
        }
        /// <summary>
        /// Returns the scale factor from the old density to the new one, for example 96 to 144
        /// gives 1.5. An old value of zero yields infinity, because this is double division.
        /// </summary>
        public static double OldDipToNewDip(double oldDip,double NewDip)
        {
            return  (NewDip / oldDip);
        }

        /// <summary>
        /// Computes strIPs only while it is empty. After that the cached value is returned even if
        /// the network changes, until something clears strIPs.
        /// </summary>
        public static string GetIPs()
        {
            if(string.IsNullOrEmpty(strIPs))
            {
                GetIPS();
            }
            return strIPs;
        }
        public static string GetIPsEx()
        {
            string ip = GetIPs();
            string[] ipParts = strIPs.Split('.');
            if (ipParts != null && ipParts.Length > 3)
            {
                ip = ipParts[0] + "." + ipParts[1] + "." + ipParts[2];
            }
            return ip;
        }
        public static string GetIPsEx(string IP)
        {
            string ip = IP;
            string[] ipParts = IP.Split('.');
            if (ipParts != null && ipParts.Length > 3)
            {
                ip = ipParts[0] + "." + ipParts[1] + "." + ipParts[2];
            }
            return ip;
        }
        /// <summary>
        /// Holds the local subnet with its last octet set to 1. It is derived from the local IP and
        /// is not the recorded gateway.
        /// </summary>
        public static string strIPs ="";
        public static void GetIPS()
        {
            string ip = GetAddressIP();
            string[] ipParts = ip.Split('.');
            if (ipParts != null && ipParts.Length > 3)
            {
                ip = ipParts[0] + "." + ipParts[1] + "." + ipParts[2]+".1";
            }
            strIPs = ip;
        }

        /// <summary>
        /// Probes host numbers on the cached subnet starting at n and returns the first address
        /// that does not answer a ping. n is left at that host number, so the next call resumes
        /// from it. After reply, n advances and wraps from 254 back to 2. For example, with n = 10,
        /// if .10 and .11 reply and .12 does not, the result is ".12" and n is 12.
        /// </summary>
        public static string GetIPS(ref int n)
        {
            string ipw = "";
            if (string.IsNullOrWhiteSpace(strIPs))
            {
                GetIPs();
            }
            string[] ipParts = strIPs.Split('.');
            if (ipParts != null && ipParts.Length > 3)

            {
                // The scan is capped at 244 probes of up to one second each. If every probe
                // answers, the last probed address is returned with n already moved past it. If
                // strIPs has fewer than four parts, the result is an empty string.
                for (int i = 0; i < 244; i++)
                {
                    ipw = string.Format("{0}.{1}.{2}.{3}", ipParts[0], ipParts[1], ipParts[2], n);
                    if (!PingTestOne(ipw))
                        break;
                    n = n + 1;
                    if (n >= 254)
                        n = 2;
                }
            }
            return ipw; 
        }

        /// <summary>
        /// Removes C0 control characters, DEL and C1 control characters (0x00 to 0x1F and 0x7F to
        /// 0x9F), which includes tab, carriage return and line feed. Null or empty input is
        /// returned as it is.
        /// </summary>
        public static string RemoveNonDisplayableChars(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            return Regex.Replace(input, @"[\x00-\x1F\x7F-\x9F]", "");
        }

        /// <summary>
        /// Returns "" without calling DESHelper when either the input or the key is blank.
        /// Otherwise it decrypts in ECB mode, passing an empty string as the last argument.
        /// </summary>
        public static string TripleDesDecryptEcb1(string aStrString, string strKey)
        {
            string strResult = "";
            if (!string.IsNullOrWhiteSpace(aStrString) && !string.IsNullOrWhiteSpace(strKey))
            {
                strResult = DESHelper.Decrypt3DesEx(aStrString, strKey, CipherMode.ECB, "");
            }
            return strResult;
        }

        /// <summary>
        /// While the result is shorter than 35 characters, decryption is repeated up to 10 more
        /// times, 100 ms apart, for at most 11 attempts and about one second of sleep. The last
        /// result is returned even if it is still short. Blank input always yields "", so it always
        /// runs all ten retries.
        /// </summary>
        public static string TripleDesDecryptEcb(string aStrString, string strKey)
        {
            string strResult = TripleDesDecryptEcb1(aStrString, strKey);
            int retry = 0;
            while (strResult.Length < 35 && retry < 10)
            {
                Thread.Sleep(100);
                strResult = TripleDesDecryptEcb1(aStrString, strKey);
                retry++;
            }
            return strResult;
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case, with surrounding whitespace.
        /// Anything else, including "1" or null, gives false.
        /// </summary>
        public static bool stringTobool(string str)
        {
            bool val = false;
            bool.TryParse(str, out val);
            return val;
        }

        /// <summary>
        /// Parses as a decimal and truncates toward zero, so "3.9" gives 3 and "-2.7" gives -2.
        /// Text that does not parse gives 0. A parsed value outside the int range makes the cast
        /// throw OverflowException.
        /// </summary>
        public static int stringToInt(string str)
        {
            decimal val = 0;
            decimal.TryParse(str, out val);
            return (int)val;
        }

        /// <summary>
        /// Uses the current culture. Text that does not parse gives DateTime.MinValue, because
        /// TryParse sets its out value to that on failure.
        /// </summary>
        public static DateTime stringToDT(string str)
        {
            DateTime val;
            DateTime.TryParse(str, out val);
            return val;
        }

        /// <summary>
        /// Returns an empty string, not the source, when the source or the search text is empty. A
        /// null replacement removes every occurrence.
        /// </summary>
        public static string StringReplace(string strSrc, string oldSubstr, string newSubStr)
        {
            string strResult = string.Empty;
            if (!string.IsNullOrEmpty(strSrc) && !string.IsNullOrEmpty(oldSubstr))
            {
                strResult = strSrc.Replace(oldSubstr, newSubStr);
            }
            return strResult;
        }

        public static string StringToUnicode(string s)
        {
            char[] chars = s.ToCharArray();
            StringBuilder sb = new StringBuilder();
            foreach (char ch in chars)
            {
                byte[] bt = Encoding.Unicode.GetBytes(ch.ToString());
                sb.Append(string.Format("\\u{0:X2}{1:X2}", bt[1], bt[0]));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Covers the indexes from startIndex up to, but not including, endIndex, as
        /// space-separated uppercase pairs. For example, bytes 0A FF 10 with range 0 to 2 give "0A
        /// FF". A null array gives "", an empty range gives "", and indexes outside the array
        /// throw.
        /// </summary>
        public static string byteToHexStr(byte[] bytes, int startIndex, int endIndex)
        {
            if (bytes == null)
                return "";
            StringBuilder sb = new StringBuilder();
            for (int i = startIndex; i < endIndex; i++)
            {
                sb.Append(string.Format("{0:X2} ", bytes[i]));
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Same range rule and output as the array overload, applied to a List&lt;byte&gt;.
        /// </summary>
        public static string byteToHexStr(List<byte> bytes, int startIndex, int endIndex)
        {
            if (bytes == null)
                return "";
            StringBuilder sb = new StringBuilder();
            for (int i = startIndex; i < endIndex; i++)
            {
                sb.Append(string.Format("{0:X2} ", bytes[i]));
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Makes up to 10 attempts, each with a 4-byte payload, a one-second timeout and
        /// DontFragment set. It stops at the first non-null reply, and a timed-out reply is also
        /// non-null, so only exceptions cause a retry. IPAddress.Parse rejects host names, so a
        /// name or malformed address fails all ten attempts and null is returned.
        /// </summary>
        private static PingReply PingTest(string ip)
        {
            // host 网址或者ip地址
            // 发送信息 
            // 响应时间（超过响应时间 连接超时）
            PingReply pReply = null;
            Ping ping = null;
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    ping = new Ping();//由发送方产生
                    PingOptions options = new PingOptions();//设置发送报文的设置项
                    options.DontFragment = true;//是否允许数据包分段 ：否 （数据过长将丢掉 ，暂不分段）
                    string data = "1111";
                    byte[] buffer = Encoding.ASCII.GetBytes(data);
                    int timeout = 1000;//超时时间 
                    IPAddress ipa = IPAddress.Parse(ip);
                    pReply = ping.Send(ip, timeout, buffer, options);//发送
                }
                catch (Exception)
                {
                    pReply = null;
                }
                finally
                {
                    // Each attempt creates its own Ping and disposes it here, whether the send
                    // succeeded or threw.
                    ping.Dispose();
                }
                if (pReply != null)
                {
                    break;
                }
            }

            return pReply;
        }


        /// <summary>
        /// True only when a reply came back with status Success. Timeouts, unreachable hosts and
        /// unparsable addresses all give false.
        /// </summary>
        public static bool PingTestEx(string ip)
        {
            bool isOk = false;
            PingReply pReply = PingTest(ip);
            if (pReply !=null)
            {
                if (pReply.Status == IPStatus.Success)
                {
                    isOk = true;
                }
            }
            return isOk;
        }


        /// <summary>
        /// Same probe as PingTest, but a single attempt with no retry. GetIPS(ref int) relies on
        /// it, so each host costs at most about one second.
        /// </summary>
        private static bool PingTestOne(string ip)
        {
            // host 网址或者ip地址
            // 发送信息 
            // 响应时间（超过响应时间 连接超时）
            bool isOk = false;
            PingReply pReply = null;
            Ping ping = null;
            try
            {
                ping = new Ping();//由发送方产生
                PingOptions options = new PingOptions();//设置发送报文的设置项
                options.DontFragment = true;//是否允许数据包分段 ：否 （数据过长将丢掉 ，暂不分段）
                string data = "1111";
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                int timeout = 1000;//超时时间 
                IPAddress ipa = IPAddress.Parse(ip);
                pReply = ping.Send(ip, timeout, buffer, options);//发送
            }
            catch (Exception)
            {
                pReply = null;
            }
            finally
            {
                ping.Dispose();
            }
           

            if (pReply != null)
            {
                if (pReply.Status == IPStatus.Success)
                {
                        isOk = true;
                }
            }

            return isOk;
        }

        /// <summary>
        /// Returns the text before the first comma, or the whole string when it has no comma, for
        /// example "abc,def" gives "abc". Null or empty input gives "".
        /// </summary>
        public static string GetSunstr(string strUUID)
        {
            if (!string.IsNullOrEmpty(strUUID))
            {
                return strUUID.Split(',')[0];
            }
            return "";
        }

        /// <summary>
        /// Copies the object's marshalled layout through temporary unmanaged memory. The size comes
        /// from Marshal.SizeOf, so the argument must be a struct or a class with sequential or
        /// explicit layout; otherwise SizeOf throws ArgumentException.
        /// </summary>
        public static byte[] StructToBytes(Object structObj)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(structObj);
            //创建byte数组
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构体拷到分配好的内存空间
            Marshal.StructureToPtr(structObj, structPtr, false);
            //从内存空间拷到byte数组
            Marshal.Copy(structPtr, bytes, 0, size);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回byte数组
            return bytes;
        }


        /// <summary>
        /// Shared list of server choices, filled on demand by GetServerList. The values used are
        /// "-1", "0", "1" and "3".
        /// </summary>
        static List<CategoryInfo> m_ServerList = new List<CategoryInfo>();
        /// <summary>
        /// Adds the four default entries only when the list is null or empty, so once a caller
        /// empties the list, the next call refills it. The shared list is returned directly rather
        /// than as a copy.
        /// </summary>
        public static List<CategoryInfo> GetServerList()
        {
            if (m_ServerList == null || (m_ServerList != null && m_ServerList.Count == 0))
            {
                if (m_ServerList == null)
                    m_ServerList = new List<CategoryInfo>();

                m_ServerList.Add(new CategoryInfo()
                {
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_1"),
                    Value = "-1",

                });

                m_ServerList.Add(new CategoryInfo()
                {
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_2"),
                    Value = "0",

                });

                m_ServerList.Add(new CategoryInfo()
                {
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_3"),
                    Value = "1",

                });

                m_ServerList.Add(new CategoryInfo()
                {
                    Name = LangHelper.GetResource("ToolCore_ToolStatics_ServerList_4"),
                    Value = "3",

                });
            }
            return m_ServerList;
        }

        /// <summary>
        /// Replaces the list only while the current one is non-null. After SetServerList(null),
        /// further calls are ignored until GetServerList recreates the list.
        /// </summary>
        public static void SetServerList(List<CategoryInfo> ServerList)
        {
            if (m_ServerList !=null)
                m_ServerList = ServerList;
        }

        /// <summary>
        /// Returns the name of the first entry whose Value matches exactly, for example "3" gives
        /// the ServerList_4 text. An unknown value gives "".
        /// </summary>
        public static string GetServerName(string Value)
        {
            string Name = "";
            GetServerList();
            foreach(CategoryInfo model in m_ServerList)
            {
                if(model.Value == Value)
                {
                    Name = model.Name; break;
                }
            }
            return Name;
        }

        /// <summary>
        /// Looks the name up, then parses the entry's Value. An unknown, empty or non-numeric name
        /// gives -1, and so does the entry whose Value is "-1", so the result alone cannot tell
        /// those cases apart.
        /// </summary>
        public static int GetServerValue(string Name)
        {
            int serverValue = -1;
            string Value = "";
            GetServerList();
             if(!string.IsNullOrEmpty(Name))
            {
                foreach (CategoryInfo model in m_ServerList)
                {
                    if (model.Name == Name)
                    {
                        Value = model.Value; break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(Value))
            {
                int intVal = -1;
                if(int.TryParse(Value, out intVal))
                {
                    serverValue = intVal;
                }
            }

            return serverValue;
        }


        /// <summary>
        /// 以898603和898611开头
        /// </summary>
        /// <param name="ICCID"></param>
        public static bool isICCID19(string ICCID)
        {
            // True only for strings of exactly 20 characters whose first six characters match one
            // of the two prefixes. No digit or checksum test is made.
            bool isVal = false;
            if (ICCID != null)
            {
                if (ICCID.Length == 20)
                {
                    if (ICCID.Substring(0, 6) == "898603" || ICCID.Substring(0, 6) == "898611")
                    {
                        isVal = true;
                    }
                }
            }
            return isVal;

        }

        /// <summary>
        /// Lists the names of devices found by the InTheHand BluetoothClient discovery, which
        /// blocks until discovery ends. The result is null when the client cannot be created, and
        /// an empty list when discovery itself throws.
        /// </summary>
        public static List<string> GetBluetooth()
        {
            List<string> blist = null;
            try
            {
                BluetoothClient bt = new BluetoothClient();
                blist = new List<string>();

                foreach (BluetoothDeviceInfo d in bt.DiscoverDevices())
                {
                    blist.Add(d.DeviceName);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "获取蓝牙设备失败！");
            }
            return blist;
        }

        /// <summary>
        /// True only when the file can be read and decoded and its pixel width and height and its
        /// byte length are all within the limits. A missing file, a relative path (which new Uri
        /// rejects) or a decode failure is logged and gives false.
        /// </summary>
        public static bool isImage(string PathName, int Width, int Height, double size)
        {

            bool isVal = false;
            if (!string.IsNullOrEmpty(PathName))
            {
                try
                {
                    FileInfo fi = new FileInfo(PathName);
                    long fsize = fi.Length;

                    var img = new BitmapImage(new Uri(PathName));
                    if (img != null)
                    {
                        if (img.PixelHeight <= Height && img.PixelWidth <= Width && fsize <= size)
                        {
                            isVal = true;

                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "获取图片");

                }
            }
            return isVal;
        }


        /// <summary>
        /// Matches dotted-quad IPv4 with each octet from 0 to 255. Leading zeros such as "010" are
        /// accepted, and "256" is rejected. A null argument makes Regex.IsMatch throw.
        /// </summary>
        private static bool IsValidIPAddress(string ipAddress)
        {
            string pattern = @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            return Regex.IsMatch(ipAddress, pattern);
        }


        /// <summary>
        /// Decodes the bytes as UTF-16 little-endian, two bytes per character.
        /// </summary>
        public static char[] ConvertBytesToChars(byte[] bytes)
        {
            return Encoding.Unicode.GetChars(bytes);
        }


        /// <summary>
        /// Writes the character code of each of the first stCont characters as decimal with a colon
        /// after it, pads with "0:" up to stCont entries, then drops the final colon. For example,
        /// "AB" with 4 gives "65:66:0:0". When stCont is 0 or less, the string is empty and
        /// Remove(-1) throws.
        /// </summary>
        public static string ConvertStrtobytes(string str, int stCont)
        {
            string newStr = "";
            int charCount = 0;
            foreach (char ch in str)
            {
                if (charCount >= stCont) break;
                int intVal = ch;
                newStr += string.Format("{0}:", intVal);

                charCount++;
            }
            if (charCount < stCont)
            {
                for (int i = charCount; i < stCont; i++)
                {
                    newStr += "0:";

                }
            }
            newStr = newStr.Remove(newStr.Length - 1);

            return newStr;
        }

        /// <summary>
        /// Counts 2 for a character above 255 and 1 otherwise, checking the limit before each
        /// character, so the total can exceed stCont by one. For example, "a中b" with a limit of 2
        /// counts 1, then 3, then stops, returning 3.
        /// </summary>
        public static int ConvertStrtobytesCont(string str, int stCont)
        {
            int byteCount = 0;
            
            foreach (char ch in str)
            {
                if (byteCount >= stCont) break;
                if (ch > 255)
                {
                    byteCount += 2;
                }
                else
                {
                    byteCount += 1;

                }
                
            }

            return byteCount;
        }
        /// <summary>
        /// 转变
        /// </summary>
        /// <param name="str"></param>
        public static string bytesStrtoConvert(string str)
        {
            // Reverses ConvertStrtobytes. Codes of exactly "0" (the padding) and non-numeric
            // pieces are skipped, and the rest become characters, so "65:66:0:0" gives "AB". A
            // piece such as "00" is not skipped and becomes a NUL character. Codes outside 0 to
            // 65535 make Convert.ToChar throw.
            if (string.IsNullOrEmpty(str))
                return "";
            string[] codes = str.Split(':');
            int j = 0;
            int vlenth = codes.Length;
            List<char> chs = new List<char>();
            for (j = 0; j < vlenth; j++)
            {
                if (codes[j] == "0")
                    continue;
                int intVal = 0;
                if (int.TryParse(codes[j], out intVal))
                {
                    Char ch = Convert.ToChar(intVal);
                    chs.Add(ch);
                }
            }
            return new string(chs.ToArray()); ;
        }
        /// <summary>
        /// Replaces every occurrence of the given character with NUL, so the string keeps its
        /// length. A null string throws.
        /// </summary>
        public static string StrtoConvert(string str, char oldChar)
        {
            return  str.Replace(oldChar, '\0');

            

        }
    #region 加密解密
    /// <summary>
    /// MD5加密
    /// </summary>
    public static  string ComputeMD5Hash(string input)
        {
            // Hashes the UTF-8 bytes of the input and returns the digest as 32 lowercase hex
            // digits.
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("x2"));
                }

                return sb.ToString();
            }
        }

       /// <summary>
       /// 计算16位或32位MD5字符串
       /// </summary>
       /// <param name="str"></param>
       /// <param name="nCode">16或32</param>
        public static string getMD5String(string str, int nCode)
        {
            // With 16, the input is encoded with Encoding.Default and hashed, and the middle eight
            // digest bytes (indexes 4 to 11) are returned as 16 uppercase hex digits. With 32, the
            // input is UTF-8 encoded, each byte is written with "X" and no padding, and the last
            // byte is first adjusted. Any other nCode gives "".
            if (nCode == 16)
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(str)), 4, 8).Replace("-", "");
            }
            else if (nCode == 32)
            {
                //32位MD5加密
                string passWord = str;
                string newPassWord = "";
                System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(passWord));
                for (int i = 0; i < hash.Length; i++)
                {
                    // The last byte becomes 255 minus itself when above 250, otherwise it is
                    // increased by 5. So 252 becomes 3 ("3") and 0x10 becomes 0x15 ("15"). Because
                    // "X" does not pad, bytes below 0x10 give one digit and the result can be
                    // shorter than 32 characters.
                    if (i == hash.Length - 1)
                    {
                        byte miBao = hash[i];
                        if (miBao > 250)
                        {
                            miBao = (byte)(255 - hash[i]);
                        }
                        else
                        {
                            miBao = (byte)(hash[i] + 5);
                        }
                        //16进制密码
                        newPassWord += miBao.ToString("X");
                    }
                    else
                    {
                        //16进制密码
                        newPassWord += hash[i].ToString("X");
                    }
                }
                return newPassWord;
            }

            return "";
        }
        #endregion

        /// <summary>
        /// Clears the table first, so calling it again rebuilds the table with the resource strings
        /// current at that time instead of throwing on duplicate keys. Add still throws if two of
        /// the listed enum members share a numeric value.
        /// </summary>
        public static void SeErrorString()
        {
            keyValuePairsErr.Clear();
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorFailed, LangHelper.GetResource("ToolCore_ToolStatics_Fail"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNoInitializeSDK, LangHelper.GetResource("ToolCore_ToolStatics_Error_2"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorHandle, LangHelper.GetResource("ToolCore_ToolStatics_Error_3"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorParameter, LangHelper.GetResource("ToolCore_ToolStatics_Error_4"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorBufferNoEnough, LangHelper.GetResource("ToolCore_ToolStatics_Error_5"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorMemory, LangHelper.GetResource("ToolCore_ToolStatics_Error_6"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorSystemFailed, LangHelper.GetResource("ToolCore_ToolStatics_Error_7"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNoIdleResource, LangHelper.GetResource("ToolCore_ToolStatics_Error_8"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorTimeOut, LangHelper.GetResource("ToolCore_ToolStatics_Error_9"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorFunctionVersionLow, LangHelper.GetResource("ToolCore_ToolStatics_Error_10"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorFunctionVersionHigh, LangHelper.GetResource("ToolCore_ToolStatics_Error_11"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorTaskNoRun, LangHelper.GetResource("ToolCore_ToolStatics_Error_12"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorAlreadyRun, LangHelper.GetResource("ToolCore_ToolStatics_Error_13"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorConnectFailed, LangHelper.GetResource("ToolCore_ToolStatics_Error_14"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorSessionDisconnect, LangHelper.GetResource("ToolCore_ToolStatics_Error_15"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorCommandSendFailed, LangHelper.GetResource("ToolCore_ToolStatics_Error_16"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorServerReject, LangHelper.GetResource("ToolCore_ToolStatics_Error_17"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorInvalidUser, LangHelper.GetResource("ToolCore_ToolStatics_Error_18"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorCallFail, LangHelper.GetResource("ToolCore_ToolStatics_Error_19"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorCallReplyError, LangHelper.GetResource("ToolCore_ToolStatics_Error_20"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUserName, LangHelper.GetResource("ToolCore_ToolStatics_Error_21"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUserPass, LangHelper.GetResource("ToolCore_ToolStatics_Error_22"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorIPLimited, LangHelper.GetResource("ToolCore_ToolStatics_Error_23"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorMACLimited, LangHelper.GetResource("ToolCore_ToolStatics_Error_24"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUserNumOverflow, LangHelper.GetResource("ToolCore_ToolStatics_Error_25"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUserHeartBeat, LangHelper.GetResource("ToolCore_ToolStatics_Error_26"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorGetConfigurationPort, LangHelper.GetResource("ToolCore_ToolStatics_Error_27"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorServiceReseting, LangHelper.GetResource("ToolCore_ToolStatics_Error_28"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorInvalidURL, LangHelper.GetResource("ToolCore_ToolStatics_Error_29"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNoSupportCommand, LangHelper.GetResource("ToolCore_ToolStatics_Error_30"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNotImplement, LangHelper.GetResource("ToolCore_ToolStatics_Error_31"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUnserialize, LangHelper.GetResource("ToolCore_ToolStatics_Error_32"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorDeviceReconnecting, LangHelper.GetResource("ToolCore_ToolStatics_Error_33"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorManaualReconnectFailed, LangHelper.GetResource("ToolCore_ToolStatics_Error_34"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorDeviceStreamConnectMaxLimit, LangHelper.GetResource("ToolCore_ToolStatics_Error_35"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUNSUPPORTED_MAJORTYPE, LangHelper.GetResource("ToolCore_ToolStatics_Error_36"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorUNSUPPORTED_MINORTYPE, LangHelper.GetResource("ToolCore_ToolStatics_Error_37"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorSTRUCT_UNVALID, LangHelper.GetResource("ToolCore_ToolStatics_Error_38"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorSTRUCT_READONLY, LangHelper.GetResource("ToolCore_ToolStatics_Error_39"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorBUF_SMALL, LangHelper.GetResource("ToolCore_ToolStatics_Error_40"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorSTRUCT_UNSUPPORTED, LangHelper.GetResource("ToolCore_ToolStatics_Error_41"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNO_RIGHT, LangHelper.GetResource("ToolCore_ToolStatics_Error_42"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorPARAM_OVERFLOW, LangHelper.GetResource("ToolCore_ToolStatics_Error_43"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorCALLSDK_FAIL, LangHelper.GetResource("ToolCore_ToolStatics_Error_44"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorInvalidWifiCfgParam, LangHelper.GetResource("ToolCore_ToolStatics_Error_45"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNetcardNotEnable, LangHelper.GetResource("ToolCore_ToolStatics_Error_46"));
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorModeError, LangHelper.GetResource("ToolCore_ToolStatics_Error_47"));
            // These last two messages are literal Chinese text rather than resource lookups, so
            // they stay the same whatever LangHelper returns.
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorTestBusy, "测试中, 请稍候...");
            keyValuePairsErr.Add((int)VideoNetSDK.eVideoNetClientError.eErrorNoDeviceAvailable, "没有可用的无线设备");

        }
    }
}
