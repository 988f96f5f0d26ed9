/*
 * A serializable pairing of a hosting app with a UI list; Item1 and Item2 are tuple-style aliases
 * of the two named properties.
 */
namespace Talrotro.FunctionBuilder.Common.Tuples
{
    using System;
    using Talrotro.FunctionBuilder.Common.Enumerations;

    [Serializable]
    public class FunctionListVisibility
    {
        public FunctionListVisibility()
        {
        }

        public FunctionListVisibility(HostingAppEnum hostingApp, UiListEnum uiList)
        {
            HostingApp = hostingApp;
            UiList = uiList;
        }

        public HostingAppEnum HostingApp { get; set; }

        public UiListEnum UiList  { get; set; }

        /// <summary>
        /// Reads and writes the same value as HostingApp, as Item2 does for UiList.
        /// </summary>
        public HostingAppEnum Item1
        {
            get { return HostingApp; }
            set { HostingApp = value; }
        }

        public UiListEnum Item2
        {
            get { return UiList; }
            set { UiList = value; }
        }
    }
}
