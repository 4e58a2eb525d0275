// The phone (stand-in for an Android device): starts the app and reads a person's commands from standard input, one a line; after each it prints what the person sees.
using System;
using System.Reflection;
using Android.Host;
using Plugin.Share;

CrossShare.ShareSheet = (title, text) => Phone.Current.ShareSheet(title, text);
var phone = Phone.Start(Assembly.Load("PracticalWorkplaceEnglishWriting.Droid"));
Console.Write(phone.Run("screen"));
string line;
while (!phone.Closed && (line = Console.ReadLine()) != null && line.Trim() != "quit")
    Console.Write(phone.Run(line));
