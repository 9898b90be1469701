/*
 * Holds the application settings and fills every one with a default in the constructor. A new
 * instance starts with paths under c:\cpi, fixed gantry coordinates, image size limits and feature
 * flags. Its nested objects, ActiveV510Path and LibrariesConfig, are created at once, so a fresh
 * Config has no null member.
 */
using Newtonsoft.Json;
using System;
using static RalbeRex.Resources.ResourceManager;
using RalbeRex.Application;

namespace RalbeRex.Application
{
    /// <summary>
    /// Defaults used when no stored settings override them; property names are the XML element names
    /// XmlSerializer maps, so renaming one drops the stored value.
    /// </summary>
    public class Config
    {
        public int Version { get; set; }
        public int GantryTopRightXPos { get; set; }
        public int GantryTopRightYPos { get; set; }
        public string CadStorePath { get; set; }
        public string CadConvertorTemplatePath { get; set; }
        public string LogFilePath { get; set; }
        public V510Database ActiveV510Path { get; set; }
        public string LibrarySyncProgramFilePath { get; set; }
        public string ProgramLinkSettingFolder { get; set; }
        public bool Enable64bitFeatures { get; set; }
        public bool EnableBoardLiveImager { get; set; }
        public bool HideIconInTray { get; set; }
        public int DiagonalThreshold { get; set; }
        public bool AlwaysActivateEvent { get; set; }
        public bool TrainerAutoNavigation { get; set; }
        public int MaxImageSize { get; set; }
        public int MaxBareBoardImageSize { get; set; }
        public LanguageSetting LanguageSetting { get; set; }
        public LibrariesConfig LibrariesConfig { get; set; }

        /// <summary>
        /// A public field rather than a property, but XmlSerializer still serializes it by
        /// default.
        /// </summary>
        public string V510InterfaceConfigFile = @"C:\cpi\data\Interface.txt";

        public Config()
        {
            // Every default is assigned here, so a value read from stored settings replaces the
            // constructor value and an absent one keeps it.
            Version = 1;
            GantryTopRightXPos = 500372;
            GantryTopRightYPos = 25606;
            CadStorePath = @"c:\cpi\jetpower\cadstore";
            CadConvertorTemplatePath = @"c:\cpi\jetpower\cad conversion template";
            LogFilePath = @"C:\cpi\log\JetPower.txt";
            // ActiveV510Path must exist before Reset is called on it; Reset then points it at the
            // c:\cpi root.
            ActiveV510Path = new V510Database();
            ActiveV510Path.Reset(@"c:\cpi");
            LibrarySyncProgramFilePath = @"C:\cpi\jetpower\librarysyncprogram.txt";
            ProgramLinkSettingFolder = @"C:\cpi\jetpower\programlink";
            Enable64bitFeatures = false;
            EnableBoardLiveImager = false;
            HideIconInTray = true;
            DiagonalThreshold = 10;
            AlwaysActivateEvent = false;
            TrainerAutoNavigation = true;
            // The bare-board limit is kept apart from the general image limit, and each is set on
            // its own.
            MaxImageSize = 16000;
            MaxBareBoardImageSize = 19999;
            // LibrariesConfig is built fresh rather than left null, so callers can read its
            // members straight after construction.
            this.LibrariesConfig = new LibrariesConfig();

            LanguageSetting = LanguageSetting.None;
        }
    }
}
