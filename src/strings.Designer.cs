namespace UnlockFiles_2012_04_26 {
    using System;
    
    
    /// <summary>
    ///   Een sterk getypte resourceklasse voor het opzoeken van gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door Klasse StronglyTypedResourceBuilder
    // via een hulpprogramma, zoals ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, bewerkt u het .ResX-bestand en voert u ResGen
    // opnieuw uit met de optie /str of opnieuw bouwt u uw VS-project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen ResourceManager-instantie die door deze klasse wordt gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UnlockFiles_2012_04_26.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de huidige thread-eigenschap CurrentUICulture voor alle
        ///   resource lookups die gebruik maken van deze sterk getypte resourceklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing Browse.
        /// </summary>
        internal static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing ChooseFolderToUnlock.
        /// </summary>
        internal static string ChooseFolderToUnlock {
            get {
                return ResourceManager.GetString("ChooseFolderToUnlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing DecryptedFileAlreadyExists.
        /// </summary>
        internal static string DecryptedFileAlreadyExists {
            get {
                return ResourceManager.GetString("DecryptedFileAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing DecryptedFiles.
        /// </summary>
        internal static string DecryptedFiles {
            get {
                return ResourceManager.GetString("DecryptedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing Description.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing KnownStandardFile.
        /// </summary>
        internal static string KnownStandardFile {
            get {
                return ResourceManager.GetString("KnownStandardFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing LockedFile.
        /// </summary>
        internal static string LockedFile {
            get {
                return ResourceManager.GetString("LockedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing LockedFileNotSet.
        /// </summary>
        internal static string LockedFileNotSet {
            get {
                return ResourceManager.GetString("LockedFileNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing LockedFileNotSetTitle.
        /// </summary>
        internal static string LockedFileNotSetTitle {
            get {
                return ResourceManager.GetString("LockedFileNotSetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing NoLockedFilesFound.
        /// </summary>
        internal static string NoLockedFilesFound {
            get {
                return ResourceManager.GetString("NoLockedFilesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing NoLockedFilesFoundTitle.
        /// </summary>
        internal static string NoLockedFilesFoundTitle {
            get {
                return ResourceManager.GetString("NoLockedFilesFoundTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFile.
        /// </summary>
        internal static string OriginalFile {
            get {
                return ResourceManager.GetString("OriginalFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFileDoesNotMatch.
        /// </summary>
        internal static string OriginalFileDoesNotMatch {
            get {
                return ResourceManager.GetString("OriginalFileDoesNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFileDoesNotMatchTitle.
        /// </summary>
        internal static string OriginalFileDoesNotMatchTitle {
            get {
                return ResourceManager.GetString("OriginalFileDoesNotMatchTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFileLengthTooShort.
        /// </summary>
        internal static string OriginalFileLengthTooShort {
            get {
                return ResourceManager.GetString("OriginalFileLengthTooShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFileLengthTooShortTitle.
        /// </summary>
        internal static string OriginalFileLengthTooShortTitle {
            get {
                return ResourceManager.GetString("OriginalFileLengthTooShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFileNotSet.
        /// </summary>
        internal static string OriginalFileNotSet {
            get {
                return ResourceManager.GetString("OriginalFileNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing OriginalFileNotSetTitle.
        /// </summary>
        internal static string OriginalFileNotSetTitle {
            get {
                return ResourceManager.GetString("OriginalFileNotSetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing Path.
        /// </summary>
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing Progress.
        /// </summary>
        internal static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing RecognizedFormat.
        /// </summary>
        internal static string RecognizedFormat {
            get {
                return ResourceManager.GetString("RecognizedFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing SelectLockedFile.
        /// </summary>
        internal static string SelectLockedFile {
            get {
                return ResourceManager.GetString("SelectLockedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing SelectOriginalFile.
        /// </summary>
        internal static string SelectOriginalFile {
            get {
                return ResourceManager.GetString("SelectOriginalFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing SelectOtherPairSameFirst4kb.
        /// </summary>
        internal static string SelectOtherPairSameFirst4kb {
            get {
                return ResourceManager.GetString("SelectOtherPairSameFirst4kb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing SelectOtherPairSameFirst4kbTitle.
        /// </summary>
        internal static string SelectOtherPairSameFirst4kbTitle {
            get {
                return ResourceManager.GetString("SelectOtherPairSameFirst4kbTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing SingleFileDest_0_AlreadyExists.
        /// </summary>
        internal static string SingleFileDest_0_AlreadyExists {
            get {
                return ResourceManager.GetString("SingleFileDest_0_AlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing SingleFileDestAlreadyExistsTitle.
        /// </summary>
        internal static string SingleFileDestAlreadyExistsTitle {
            get {
                return ResourceManager.GetString("SingleFileDestAlreadyExistsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnableToReadOriginalLockedPair.
        /// </summary>
        internal static string UnableToReadOriginalLockedPair {
            get {
                return ResourceManager.GetString("UnableToReadOriginalLockedPair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnableToReadOriginalLockedPairTitle.
        /// </summary>
        internal static string UnableToReadOriginalLockedPairTitle {
            get {
                return ResourceManager.GetString("UnableToReadOriginalLockedPairTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnlockFinished_0Folder_1DecFileCount.
        /// </summary>
        internal static string UnlockFinished_0Folder_1DecFileCount {
            get {
                return ResourceManager.GetString("UnlockFinished_0Folder_1DecFileCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnlockFinishedTitle.
        /// </summary>
        internal static string UnlockFinishedTitle {
            get {
                return ResourceManager.GetString("UnlockFinishedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnlockFolderButton.
        /// </summary>
        internal static string UnlockFolderButton {
            get {
                return ResourceManager.GetString("UnlockFolderButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnlockSingleFile.
        /// </summary>
        internal static string UnlockSingleFile {
            get {
                return ResourceManager.GetString("UnlockSingleFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnlockSingleFileButton.
        /// </summary>
        internal static string UnlockSingleFileButton {
            get {
                return ResourceManager.GetString("UnlockSingleFileButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks met de verwijzing UnlockSingleFileFilter.
        /// </summary>
        internal static string UnlockSingleFileFilter {
            get {
                return ResourceManager.GetString("UnlockSingleFileFilter", resourceCulture);
            }
        }
    }
}
