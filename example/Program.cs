/*
 * Example: usage: example TEXT [PORT]. A ServerSocket listens on a free port; a client made with
 * CreatNewSocket binds to PORT (0, any free one, if none is given), connects and sends TEXT; the
 * server side reads it and prints it with the byte count.
 */
using System;
using System.Net.Sockets;
using SocektHelp;

Socket server = new ServerSocket(0).Serverso;
server.Listen(1);
Socket client = server.CreatNewSocket();
client.BindLocalPort(args.Length > 1 ? int.Parse(args[1]) : 0);
client.Connect(server.LocalEndPoint);
Socket peer = server.Accept();
int sent = client.SendString(args[0]);
Console.WriteLine($"{sent} bytes: {peer.ReiceivString()}");
