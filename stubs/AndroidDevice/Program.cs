// Stand-in for a phone running the app: launches it on the data folder named by ANDROID_DATA_DIR and reads typed commands from stdin until "quit".
using System;
using AndroidDevice;

using (var phone = new Phone(Environment.GetEnvironmentVariable("ANDROID_DATA_DIR"), Console.Out))
{
    phone.Launch();
    string line;
    while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
    {
        if (line.Trim().Length > 0)
        {
            phone.Execute(line.TrimEnd('\r'));
        }
    }
}
