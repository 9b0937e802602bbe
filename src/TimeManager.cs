using System;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class TimeManager : MonoBehaviour
{
  private static float delta = 0f;
  private static ulong onlineTime = 0;

  private const string NtpServer = "time.google.com";

  /// <summary>
  /// This is the number of days from 0001-01-01 to 1900-01-01, the NTP epoch. Times TicksPerDay, it
  /// gives the DateTime tick count at that epoch.
  /// </summary>
  private const int DaysTo1900 = 693595;
  private const Int64 TicksPerSecond = 10000000L;
  private const Int64 TicksPerDay = 24L * 60 * 60 * TicksPerSecond;
  private const Int64 TicksTo1900 = DaysTo1900 * TicksPerDay;

  private void Awake()
  {
    // This is a blocking network call. Startup waits for DNS plus up to the 3 s receive timeout.
    OnlineTime();
  }

  public static DateTime GetNetworkTime()
  {
    try
    {
      // NTP message size - 16 bytes of the digest (RFC 2030)
      var ntpData = new byte[48];

      //Setting the Leap Indicator, Version Number and Mode values
      ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

      // The socket is IPv4 only, so the first resolved address must be IPv4. Otherwise Connect
      // throws and the catch returns the failure value.
      var addresses = Dns.GetHostEntry(NtpServer).AddressList;

      //The UDP port number assigned to NTP is 123
      var ipEndPoint = new IPEndPoint(addresses[0], 123);

      long pingDuration = Stopwatch.GetTimestamp(); // temp access (JIT-Compiler need some time at first call)

      using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
      {
        socket.Connect(ipEndPoint);
        socket.ReceiveTimeout = 3000;

        socket.Send(ntpData);
        pingDuration = Stopwatch.GetTimestamp(); // after Send-Method to reduce WinSocket init-time

        socket.Receive(ntpData);
        pingDuration = Stopwatch.GetTimestamp() - pingDuration;
      }

      // Converts the round trip from Stopwatch ticks to 100 ns DateTime ticks. Half of it is added
      // below as the one-way delay.
      long pingTicks = pingDuration * TicksPerSecond / Stopwatch.Frequency;

      //Offset to get to the "Transmit Timestamp" field (time at which the reply 
      //departed the server for the client, in 64-bit timestamp format."
      const byte serverReplyTime = 40;

      //Get the seconds part
      long intPart = (long)ntpData[serverReplyTime] << 24 | (long)ntpData[serverReplyTime + 1] << 16 | (long)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];

      //Get the seconds fraction
      long fractPart = (long)ntpData[serverReplyTime + 4] << 24 | (long)ntpData[serverReplyTime + 5] << 16 | (long)ntpData[serverReplyTime + 6] << 8 | ntpData[serverReplyTime + 7];

      // The fraction counts 1/2^32 of a second. For example, 0x80000000 * 10^7 >> 32 = 5,000,000
      // ticks, which is 0.5 s.
      long networkTicks = intPart * TicksPerSecond + (fractPart * TicksPerSecond >> 32);

      var networkDateTime = new DateTime(TicksTo1900 + networkTicks + pingTicks / 2);

      return networkDateTime.ToLocalTime();

    }
    catch(Exception e)
    {
      Debug.Log("Could not get a time");
      Debug.Log(e);
      // Failure also clears the cached seconds, so OfflineTime reads 0 until a later sync
      // succeeds.
      onlineTime = 0;

      return new DateTime(0);
    }
  }

  public static ulong OnlineTime()
  {
    try
    {
      // NTP message size - 16 bytes of the digest (RFC 2030)
      var ntpData = new byte[48];

      //Setting the Leap Indicator, Version Number and Mode values
      ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

      var addresses = Dns.GetHostEntry(NtpServer).AddressList;

      //The UDP port number assigned to NTP is 123
      var ipEndPoint = new IPEndPoint(addresses[0], 123);

      using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
      {
        socket.Connect(ipEndPoint);
        socket.ReceiveTimeout = 3000;

        socket.Send(ntpData);
        socket.Receive(ntpData);
        socket.Close();
      }

      //Offset to get to the "Transmit Timestamp" field (time at which the reply 
      //departed the server for the client, in 64-bit timestamp format."
      const byte serverReplyTime = 40;

      //Get the seconds part
      onlineTime = (ulong)ntpData[serverReplyTime] << 24 | (ulong)ntpData[serverReplyTime + 1] << 16 | (ulong)ntpData[serverReplyTime + 2] << 8 | ntpData[serverReplyTime + 3];

      // Stores the sync moment minus one second. If synced at unscaledTime 10 with 3,900,000,000,
      // a read at 15 gives 3,900,000,006.
      delta = Time.unscaledTime - 1f;

      return onlineTime;

    }
    catch(Exception e)
    {
      Debug.Log("Could not get a time");

      Debug.Log(e);

      onlineTime = 0;

      return 0;
    }
  }

  /// <summary>
  /// 0 means no successful sync, and callers must treat it as unknown. unscaledTime ignores
  /// timeScale, so pausing does not stop this clock.
  /// </summary>
  public static ulong OfflineTime
  {
    get
    {
      if(onlineTime == 0)
        return 0;
      else
        return onlineTime + (ulong)(Time.unscaledTime - delta);
    }
  }
}
