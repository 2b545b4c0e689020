using System;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CalleDor.Engine;
using OnlineService;
using Xunit;

namespace CalleDor.Tests.Online
{
    /// <summary>
    /// Starts the online service stand-in once, in this process, on the address the tests'
    /// App.config names, as the program's App.config does.
    /// </summary>
    internal static class StandIn
    {
        public const string Code = "1000000001";
        public const string Password = "organiser";
        public static readonly Service Service;

        static StandIn()
        {
            Service = new Service(AppDomain.CurrentDomain.BaseDirectory);
            Service.Start(new Uri(ConfigurationManager.AppSettings["OnlineServiceAddress"]).Port);
        }

        /// <summary>
        /// A fresh engine (see TestEnvironment), online, and by default with the organizer logged
        /// in as after the login at start.
        /// </summary>
        public static async Task Reset(bool logIn = true)
        {
            TestEnvironment.Reset();
            TalraVik.LogOut();
            TalraVik.UseOffline = false;
            if (logIn)
                Assert.True(await TalraVik.TournamentOrganizerLogin(Code, Password));
        }
    }

    /// <summary>
    /// TalraVik reads the setting once and takes no new address after its first request, so it is
    /// pointed at the service as the test assembly loads, before any test runs, as Main does first.
    /// </summary>
    internal static class PointTalraVik
    {
        [ModuleInitializer]
        internal static void Run() => TalraVik.Initialize();
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// net48 lacks this attribute; the compiler only needs its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
