/*
 * Opens a SQL Server connection with a plain-text login, then builds a read-only secure password
 * and creates a second connection from it, printing values along the way.
 */
using System;
using System.Security;

namespace SqlLoginConstruct
{
	using Microsoft.SqlServer.Management.Common;

	internal class Program
    {
        private static void Main(string[] args)
        {
	        // Prints False, because arrays are reference types deriving from System.Array rather
	        // than ValueType.
	        Console.WriteLine(typeof(char[]).IsSubclassOf(typeof(ValueType)));
	        var username = "Bob";
	        var password = "P@ssw0rd";
            var c1 = new ServerConnection("dbserver.example",username, password);
            c1.Connect();

            var securePassword = new SecureString();
            securePassword.AppendChar('P');
            securePassword.AppendChar('@');
            securePassword.AppendChar('s');
            securePassword.AppendChar('s');
            securePassword.AppendChar('w');
            securePassword.AppendChar('0');
            securePassword.AppendChar('r');
            securePassword.AppendChar('d');
            securePassword.MakeReadOnly(); // set readonly after assignments

            // SecureString does not override ToString, so this prints its type name rather than
            // the characters.
            Console.WriteLine(securePassword.ToString());

            c1.Disconnect();
            // The earlier Disconnect releases the first connection before the variable is
            // reassigned; this second connection is never opened.
            c1 = new ServerConnection("dbserver.example", username, securePassword);
            Console.WriteLine(c1.Password);

        }
    }
}
