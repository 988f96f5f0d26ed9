/*
 * Resolves one installation folder per process and substitutes it for the "{BlpApiPath}" marker in
 * path strings. SharedInstance creates the converter lazily, runs Initialize before publishing it,
 * and every later caller reuses that resolved folder. Initialize prefers the folder of the path
 * held in a registry setting, but only when Ccylist.tbl exists there, and otherwise falls back to
 * C:\blp\DAPI. ConvertPath requires that resolution to have happened and throws if it has not.
 */
namespace Talrotro.FunctionBuilder.Common.IO
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using Talrotro.Util;

    public class BlpApiPathConverter : IBlpApiPathConverter
    {
        #region staticdeclarations
        public const string BlpApiPathRecognizer = "{BlpApiPath}";
        public const string PathTestFileName = "Ccylist.tbl";

        private static readonly object _staticSyncObject = new object();
        /// <summary>
        /// Group 1 is greedy, so on a line holding the marker twice only the last one is replaced,
        /// e.g. "A{BlpApiPath}B{BlpApiPath}C" keeps the first marker.
        /// </summary>
        private static readonly Regex OfficeToolsPathSubsitutionRegex = new Regex("(.*)(" + Regex.Escape(BlpApiPathRecognizer) + ")(.*)");
        #endregion

        #region singleton
        private static IBlpApiPathConverter _sharedInstance;

        public static IBlpApiPathConverter SharedInstance
        {
            get
            {
                // Double-checked: the outer test skips the lock once the instance exists, and the
                // inner test stops two racing threads from both building one.
                if (_sharedInstance == null)
                {
                    lock (_staticSyncObject)
                    {
                        if (_sharedInstance == null)
                        {
                            var cmk = new BlpApiPathConverter();
                            
                            cmk.Initialize();
                            
                            // The field is set only after Initialize has run, so no caller can see
                            // a converter whose _path is still null.
                            _sharedInstance = cmk;
                        }
                    }
                }

                return _sharedInstance;
            }

            private set { _sharedInstance = value; }
        }

        private BlpApiPathConverter()
        {
        }
        #endregion

        private const string _defaultPath = @"C:\blp\DAPI";

        private string _path;

        public string ConvertPath(string path)
        {
            this.VerifyIsInitialized();
            // Example: "{BlpApiPath}\x.dll" becomes "C:\blp\DAPI\x.dll" when the default folder
            // was chosen; a path without the marker comes back unchanged.
            return OfficeToolsPathSubsitutionRegex.Replace(path, "$1" + _path + "$3");
        }

        private void Initialize()
        {
            if (_path == null)
            {
                // The setting is treated as a file path, so the folder containing that file is
                // what gets tested.
                string xllFolder = RegistrySettings.BBCommPath.Value;

                if (!string.IsNullOrWhiteSpace(xllFolder))
                {
                    string path = Path.GetDirectoryName(xllFolder);

                    if (path != null)
                    {
                        if (File.Exists(Path.Combine(path, PathTestFileName)))
                        {
                            _path = path;
                            return;
                        }
                    }
                }

                // Reached when the setting is blank, has no directory part, or its folder lacks
                // the test file.
                _path = _defaultPath;
            }
        }

        /// <summary>
        /// Throws only when Initialize has not set _path; an instance obtained through
        /// SharedInstance has always been initialized.
        /// </summary>
        public void VerifyIsInitialized()
        {
            if (_path == null)
            {
                throw new ApplicationException("OfficeToolsPathConverter has not been intialized.");
            }
        }
    }
}
