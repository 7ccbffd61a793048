using System;
using Registration.Managers;

namespace Example
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no argument the code name falls back to "Example", which labels both outcome
            // messages.
            string projectCodeName = args.Length > 0 ? args[0] : "Example";
            if (RegistrationManager.VerifyActivateState(projectCodeName))
            {
                Console.WriteLine(projectCodeName + ": the licence check passed, the program goes on.");
            }
            else
            {
                Console.WriteLine(projectCodeName + ": the licence check did not pass, the program stops.");
            }
        }
    }
}
