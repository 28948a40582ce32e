// Stand-in for ClickOnce's System.Deployment.Application.ApplicationDeployment, with only the
// members that Logger.LogAppEntry calls. There is no ClickOnce here: a program started from its
// own folder is not network deployed, so CurrentDeployment refuses, as the real one does then.
using System;

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }

    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion { get; private set; }

        public string UpdatedApplicationFullName { get; private set; }
    }
}
