/*
 * Serves localized text as read-only static string properties, all backed by one
 * System.Resources.ResourceManager that is created on first use. Each getter passes its own key
 * literal, the same text as the property name, to GetString together with the shared
 * resourceCulture field. As a result, every lookup uses the same manager and the same culture
 * choice. When GetString yields null, the getter returns the key literal itself, so an absent
 * entry shows up as its key and never as null. No setup call is needed before reading a property,
 * but resourceCulture must be assigned before a read for that read to use it.
 */
namespace TeldaZa.Resources {
    /// <summary>
    /// Static holder with no instance members. Its only mutable state is the cached manager in _rm
    /// and the culture in resourceCulture, and every property and every thread shares both.
    /// </summary>
    public static class Strings {
        
        /// <summary>
        /// Starts null and is filled on the first read of ResourceManager. Nothing in this class
        /// resets it, so that one manager and the resource sets it caches serve every later lookup
        /// for the rest of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager _rm;
        
        /// <summary>
        /// Public so that callers can reach keys that have no property here, by calling GetString
        /// on this same instance and sharing the resource sets it has already loaded. The global::
        /// prefixes make System resolve to the framework namespace even if a type or namespace
        /// named System is in scope.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests the reference alone. The test and the assignment below
                // take no lock, so two threads arriving together may each construct a manager for
                // the same base name. Whichever assignment lands last is kept, and both instances
                // answer lookups the same way.
                if (object.ReferenceEquals(_rm, null)) {
                    // The base name has to equal the manifest name of the neutral .resources
                    // embedded in the assembly that defines Strings, and other cultures are read
                    // from satellite assemblies located relative to that assembly. If no usable
                    // neutral resources exist, GetString throws MissingManifestResourceException
                    // instead of returning null, so the ?? fallbacks in the getters never run.
                    // Moving Strings to another assembly changes where all of this is searched.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldaZa.Resources.Strings", typeof(Strings).Assembly);
                    // Once this is set, the null test above fails on every later read, so all
                    // getters reuse this instance rather than opening the resources again.
                    _rm = temp;
                }
                return _rm;
            }
        }
        
        /// <summary>
        /// Culture passed to every lookup. It starts null, and GetString treats null as the calling
        /// thread's CultureInfo.CurrentUICulture at the moment of the call. Because the field is
        /// static, an assignment affects every later read on every thread, while strings that
        /// callers have already read and stored keep their old text. Example: with this set to
        /// fr-CA, a lookup tries fr-CA, then fr, then the neutral resources, and stops at the first
        /// one holding the key.
        /// </summary>
        public static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every getter below has this same shape. Nothing is cached in this class: each read calls
        /// GetString again, so the text follows resourceCulture and the thread's UI culture as they
        /// stand at that moment. The properties have no setters, so changing a text means changing
        /// the resource entry, not this code.
        /// </summary>
        public static string About_Copied {
            get {
                // ?? replaces only null, which GetString returns when neither the requested
                // culture, its parent cultures nor the neutral resources hold the key. An entry
                // whose value is the empty string comes back empty and is not swapped for the key.
                // Example: with no About_Copied entry anywhere, this getter returns the twelve
                // characters About_Copied.
                return ResourceManager.GetString("About_Copied", resourceCulture) ?? "About_Copied";
            }
        }
        
        /// <summary>
        /// Keys are matched case-sensitively, because IgnoreCase on the manager is left at its
        /// default of false. An entry named about_copydiagnostics would not satisfy this lookup,
        /// and the getter would return the key text instead.
        /// </summary>
        public static string About_CopyDiagnostics {
            get {
                return ResourceManager.GetString("About_CopyDiagnostics", resourceCulture) ?? "About_CopyDiagnostics";
            }
        }
        
        /// <summary>
        /// About_Line1 and About_Line2 resolve independently, and fallback is decided per key. If a
        /// de resource set holds only About_Line1, a German lookup returns the German first line
        /// and the neutral second line.
        /// </summary>
        public static string About_Line1 {
            get {
                return ResourceManager.GetString("About_Line1", resourceCulture) ?? "About_Line1";
            }
        }
        
        public static string About_Line2 {
            get {
                return ResourceManager.GetString("About_Line2", resourceCulture) ?? "About_Line2";
            }
        }
        
        /// <summary>
        /// The key literal is written separately from the property name. Renaming only the property
        /// keeps the old lookup working. Renaming only the literal makes the getter return the new
        /// literal until the resource entry is renamed to match.
        /// </summary>
        public static string About_Title {
            get {
                return ResourceManager.GetString("About_Title", resourceCulture) ?? "About_Title";
            }
        }
        
        /// <summary>
        /// The underscore-separated prefix is just part of the key text. ResourceManager does no
        /// grouping by prefix, so App_Title is looked up exactly like every other key.
        /// </summary>
        public static string App_Title {
            get {
                return ResourceManager.GetString("App_Title", resourceCulture) ?? "App_Title";
            }
        }
        
        /// <summary>
        /// This begins the largest block of keys, the ones starting with Calc_, which runs to
        /// Calc_ZScoreFormula. A digit right after the prefix is fine, because resource keys are
        /// arbitrary strings, and the property name stays a valid C# identifier because it starts
        /// with Calc_.
        /// </summary>
        public static string Calc_12HomeOrAway {
            get {
                return ResourceManager.GetString("Calc_12HomeOrAway", resourceCulture) ?? "Calc_12HomeOrAway";
            }
        }
        
        public static string Calc_1xHomeOrDraw {
            get {
                return ResourceManager.GetString("Calc_1xHomeOrDraw", resourceCulture) ?? "Calc_1xHomeOrDraw";
            }
        }
        
        /// <summary>
        /// The value is returned exactly as stored. This class does no formatting or trimming, so
        /// if a stored value contains placeholders, the caller has to fill them.
        /// </summary>
        public static string Calc_AdjustedScore {
            get {
                return ResourceManager.GetString("Calc_AdjustedScore", resourceCulture) ?? "Calc_AdjustedScore";
            }
        }
        
        public static string Calc_AhExampleDesc {
            get {
                return ResourceManager.GetString("Calc_AhExampleDesc", resourceCulture) ?? "Calc_AhExampleDesc";
            }
        }
        
        /// <summary>
        /// Reads can happen in any order. Each getter depends only on the shared manager, which the
        /// first read of any property creates.
        /// </summary>
        public static string Calc_AhExampleTitle {
            get {
                return ResourceManager.GetString("Calc_AhExampleTitle", resourceCulture) ?? "Calc_AhExampleTitle";
            }
        }
        
        public static string Calc_AllLeagues {
            get {
                return ResourceManager.GetString("Calc_AllLeagues", resourceCulture) ?? "Calc_AllLeagues";
            }
        }
        
        public static string Calc_AmericanOddsExplain {
            get {
                return ResourceManager.GetString("Calc_AmericanOddsExplain", resourceCulture) ?? "Calc_AmericanOddsExplain";
            }
        }
        
        public static string Calc_AmountToWager {
            get {
                return ResourceManager.GetString("Calc_AmountToWager", resourceCulture) ?? "Calc_AmountToWager";
            }
        }
        
        /// <summary>
        /// Keys that share a stem, such as Calc_AmountToWager, Calc_AmountWishToWager and
        /// Calc_AmountWishToWin, are separate entries. The lookup matches whole keys only, never a
        /// prefix, so removing or renaming one leaves the others as they are.
        /// </summary>
        public static string Calc_AmountWishToWager {
            get {
                return ResourceManager.GetString("Calc_AmountWishToWager", resourceCulture) ?? "Calc_AmountWishToWager";
            }
        }
        
        public static string Calc_AmountWishToWin {
            get {
                return ResourceManager.GetString("Calc_AmountWishToWin", resourceCulture) ?? "Calc_AmountWishToWin";
            }
        }
        
        public static string Calc_ArbExampleDesc {
            get {
                return ResourceManager.GetString("Calc_ArbExampleDesc", resourceCulture) ?? "Calc_ArbExampleDesc";
            }
        }
        
        public static string Calc_ArbExampleTitle {
            get {
                return ResourceManager.GetString("Calc_ArbExampleTitle", resourceCulture) ?? "Calc_ArbExampleTitle";
            }
        }
        
        public static string Calc_ArbProfitPercent {
            get {
                return ResourceManager.GetString("Calc_ArbProfitPercent", resourceCulture) ?? "Calc_ArbProfitPercent";
            }
        }
        
        /// <summary>
        /// GetString throws InvalidOperationException if the entry under this key holds a
        /// non-string object. Only string entries can back these properties.
        /// </summary>
        public static string Calc_ArbitrageStatus {
            get {
                return ResourceManager.GetString("Calc_ArbitrageStatus", resourceCulture) ?? "Calc_ArbitrageStatus";
            }
        }
        
        public static string Calc_ArbitrageTitle {
            get {
                return ResourceManager.GetString("Calc_ArbitrageTitle", resourceCulture) ?? "Calc_ArbitrageTitle";
            }
        }
        
        public static string Calc_AsianHandicapTitle {
            get {
                return ResourceManager.GetString("Calc_AsianHandicapTitle", resourceCulture) ?? "Calc_AsianHandicapTitle";
            }
        }
        
        public static string Calc_AverageOdds {
            get {
                return ResourceManager.GetString("Calc_AverageOdds", resourceCulture) ?? "Calc_AverageOdds";
            }
        }
        
        public static string Calc_AwayLabel {
            get {
                return ResourceManager.GetString("Calc_AwayLabel", resourceCulture) ?? "Calc_AwayLabel";
            }
        }
        
        /// <summary>
        /// The trailing digit in Calc_AwayTeam2, like the one in Calc_HomeTeam1, is only part of
        /// the key text. Nothing here indexes or counts teams.
        /// </summary>
        public static string Calc_AwayTeam2 {
            get {
                return ResourceManager.GetString("Calc_AwayTeam2", resourceCulture) ?? "Calc_AwayTeam2";
            }
        }
        
        public static string Calc_Back {
            get {
                return ResourceManager.GetString("Calc_Back", resourceCulture) ?? "Calc_Back";
            }
        }
        
        public static string Calc_BackBetDesc {
            get {
                return ResourceManager.GetString("Calc_BackBetDesc", resourceCulture) ?? "Calc_BackBetDesc";
            }
        }
        
        public static string Calc_BackBetTitle {
            get {
                return ResourceManager.GetString("Calc_BackBetTitle", resourceCulture) ?? "Calc_BackBetTitle";
            }
        }
        
        public static string Calc_BackLayTitle {
            get {
                return ResourceManager.GetString("Calc_BackLayTitle", resourceCulture) ?? "Calc_BackLayTitle";
            }
        }
        
        public static string Calc_BackOdds {
            get {
                return ResourceManager.GetString("Calc_BackOdds", resourceCulture) ?? "Calc_BackOdds";
            }
        }
        
        public static string Calc_BackSelectionA {
            get {
                return ResourceManager.GetString("Calc_BackSelectionA", resourceCulture) ?? "Calc_BackSelectionA";
            }
        }
        
        public static string Calc_BackerStake {
            get {
                return ResourceManager.GetString("Calc_BackerStake", resourceCulture) ?? "Calc_BackerStake";
            }
        }
        
        public static string Calc_BetDetails {
            get {
                return ResourceManager.GetString("Calc_BetDetails", resourceCulture) ?? "Calc_BetDetails";
            }
        }
        
        public static string Calc_BetOutcome {
            get {
                return ResourceManager.GetString("Calc_BetOutcome", resourceCulture) ?? "Calc_BetOutcome";
            }
        }
        
        public static string Calc_BetsWon {
            get {
                return ResourceManager.GetString("Calc_BetsWon", resourceCulture) ?? "Calc_BetsWon";
            }
        }
        
        public static string Calc_BettingBankroll {
            get {
                return ResourceManager.GetString("Calc_BettingBankroll", resourceCulture) ?? "Calc_BettingBankroll";
            }
        }
        
        public static string Calc_Bias {
            get {
                return ResourceManager.GetString("Calc_Bias", resourceCulture) ?? "Calc_Bias";
            }
        }
        
        public static string Calc_BookmakerMarginLabel {
            get {
                return ResourceManager.GetString("Calc_BookmakerMarginLabel", resourceCulture) ?? "Calc_BookmakerMarginLabel";
            }
        }
        
        public static string Calc_BookmakerOdds {
            get {
                return ResourceManager.GetString("Calc_BookmakerOdds", resourceCulture) ?? "Calc_BookmakerOdds";
            }
        }
        
        /// <summary>
        /// Calc_Calculate, Calc_CalculateFor, Calc_CalculateFromOdds, Calc_CalculateParlay and
        /// Calc_CalculateStake each get their own entry. Because of this, the same word can be
        /// translated differently in each place without affecting the others.
        /// </summary>
        public static string Calc_Calculate {
            get {
                return ResourceManager.GetString("Calc_Calculate", resourceCulture) ?? "Calc_Calculate";
            }
        }
        
        public static string Calc_CalculateFor {
            get {
                return ResourceManager.GetString("Calc_CalculateFor", resourceCulture) ?? "Calc_CalculateFor";
            }
        }
        
        public static string Calc_CalculateFromOdds {
            get {
                return ResourceManager.GetString("Calc_CalculateFromOdds", resourceCulture) ?? "Calc_CalculateFromOdds";
            }
        }
        
        public static string Calc_CalculateParlay {
            get {
                return ResourceManager.GetString("Calc_CalculateParlay", resourceCulture) ?? "Calc_CalculateParlay";
            }
        }
        
        public static string Calc_CalculateStake {
            get {
                return ResourceManager.GetString("Calc_CalculateStake", resourceCulture) ?? "Calc_CalculateStake";
            }
        }
        
        public static string Calc_Clear {
            get {
                return ResourceManager.GetString("Calc_Clear", resourceCulture) ?? "Calc_Clear";
            }
        }
        
        public static string Calc_ClearAll {
            get {
                return ResourceManager.GetString("Calc_ClearAll", resourceCulture) ?? "Calc_ClearAll";
            }
        }
        
        public static string Calc_ClearButton {
            get {
                return ResourceManager.GetString("Calc_ClearButton", resourceCulture) ?? "Calc_ClearButton";
            }
        }
        
        public static string Calc_CombineYieldDesc {
            get {
                return ResourceManager.GetString("Calc_CombineYieldDesc", resourceCulture) ?? "Calc_CombineYieldDesc";
            }
        }
        
        public static string Calc_CombineYieldTitle {
            get {
                return ResourceManager.GetString("Calc_CombineYieldTitle", resourceCulture) ?? "Calc_CombineYieldTitle";
            }
        }
        
        public static string Calc_CombinedOdds {
            get {
                return ResourceManager.GetString("Calc_CombinedOdds", resourceCulture) ?? "Calc_CombinedOdds";
            }
        }
        
        public static string Calc_CommissionDesc {
            get {
                return ResourceManager.GetString("Calc_CommissionDesc", resourceCulture) ?? "Calc_CommissionDesc";
            }
        }
        
        public static string Calc_ComplementaryOdds {
            get {
                return ResourceManager.GetString("Calc_ComplementaryOdds", resourceCulture) ?? "Calc_ComplementaryOdds";
            }
        }
        
        public static string Calc_Convert {
            get {
                return ResourceManager.GetString("Calc_Convert", resourceCulture) ?? "Calc_Convert";
            }
        }
        
        public static string Calc_DataMiningDesc {
            get {
                return ResourceManager.GetString("Calc_DataMiningDesc", resourceCulture) ?? "Calc_DataMiningDesc";
            }
        }
        
        public static string Calc_DataMiningTitle {
            get {
                return ResourceManager.GetString("Calc_DataMiningTitle", resourceCulture) ?? "Calc_DataMiningTitle";
            }
        }
        
        public static string Calc_DcDescription {
            get {
                return ResourceManager.GetString("Calc_DcDescription", resourceCulture) ?? "Calc_DcDescription";
            }
        }
        
        public static string Calc_DcExplainDesc {
            get {
                return ResourceManager.GetString("Calc_DcExplainDesc", resourceCulture) ?? "Calc_DcExplainDesc";
            }
        }
        
        public static string Calc_DcExplainTitle {
            get {
                return ResourceManager.GetString("Calc_DcExplainTitle", resourceCulture) ?? "Calc_DcExplainTitle";
            }
        }
        
        public static string Calc_DcOptions {
            get {
                return ResourceManager.GetString("Calc_DcOptions", resourceCulture) ?? "Calc_DcOptions";
            }
        }
        
        public static string Calc_DecimalOdds {
            get {
                return ResourceManager.GetString("Calc_DecimalOdds", resourceCulture) ?? "Calc_DecimalOdds";
            }
        }
        
        public static string Calc_DecimalOddsExplain {
            get {
                return ResourceManager.GetString("Calc_DecimalOddsExplain", resourceCulture) ?? "Calc_DecimalOddsExplain";
            }
        }
        
        public static string Calc_DecimalOddsLabel {
            get {
                return ResourceManager.GetString("Calc_DecimalOddsLabel", resourceCulture) ?? "Calc_DecimalOddsLabel";
            }
        }
        
        public static string Calc_DirectInput {
            get {
                return ResourceManager.GetString("Calc_DirectInput", resourceCulture) ?? "Calc_DirectInput";
            }
        }
        
        public static string Calc_DnbAway {
            get {
                return ResourceManager.GetString("Calc_DnbAway", resourceCulture) ?? "Calc_DnbAway";
            }
        }
        
        public static string Calc_DnbDcTitle {
            get {
                return ResourceManager.GetString("Calc_DnbDcTitle", resourceCulture) ?? "Calc_DnbDcTitle";
            }
        }
        
        public static string Calc_DnbDescription {
            get {
                return ResourceManager.GetString("Calc_DnbDescription", resourceCulture) ?? "Calc_DnbDescription";
            }
        }
        
        public static string Calc_DnbExplainDesc {
            get {
                return ResourceManager.GetString("Calc_DnbExplainDesc", resourceCulture) ?? "Calc_DnbExplainDesc";
            }
        }
        
        public static string Calc_DnbExplainTitle {
            get {
                return ResourceManager.GetString("Calc_DnbExplainTitle", resourceCulture) ?? "Calc_DnbExplainTitle";
            }
        }
        
        public static string Calc_DnbHome {
            get {
                return ResourceManager.GetString("Calc_DnbHome", resourceCulture) ?? "Calc_DnbHome";
            }
        }
        
        public static string Calc_DoubleChance {
            get {
                return ResourceManager.GetString("Calc_DoubleChance", resourceCulture) ?? "Calc_DoubleChance";
            }
        }
        
        public static string Calc_DownloadTemplate {
            get {
                return ResourceManager.GetString("Calc_DownloadTemplate", resourceCulture) ?? "Calc_DownloadTemplate";
            }
        }
        
        public static string Calc_DrawNoBet {
            get {
                return ResourceManager.GetString("Calc_DrawNoBet", resourceCulture) ?? "Calc_DrawNoBet";
            }
        }
        
        public static string Calc_DrawX {
            get {
                return ResourceManager.GetString("Calc_DrawX", resourceCulture) ?? "Calc_DrawX";
            }
        }
        
        public static string Calc_DutchStake {
            get {
                return ResourceManager.GetString("Calc_DutchStake", resourceCulture) ?? "Calc_DutchStake";
            }
        }
        
        public static string Calc_Edge {
            get {
                return ResourceManager.GetString("Calc_Edge", resourceCulture) ?? "Calc_Edge";
            }
        }
        
        public static string Calc_EffectiveOdds {
            get {
                return ResourceManager.GetString("Calc_EffectiveOdds", resourceCulture) ?? "Calc_EffectiveOdds";
            }
        }
        
        /// <summary>
        /// The trailing 2 is part of the key only. This getter checks no input and returns nothing
        /// but the stored text.
        /// </summary>
        public static string Calc_EnterOddsAtLeast2 {
            get {
                return ResourceManager.GetString("Calc_EnterOddsAtLeast2", resourceCulture) ?? "Calc_EnterOddsAtLeast2";
            }
        }
        
        public static string Calc_EnterValidWager {
            get {
                return ResourceManager.GetString("Calc_EnterValidWager", resourceCulture) ?? "Calc_EnterValidWager";
            }
        }
        
        public static string Calc_EntireDataSet {
            get {
                return ResourceManager.GetString("Calc_EntireDataSet", resourceCulture) ?? "Calc_EntireDataSet";
            }
        }
        
        public static string Calc_EntirePeriod {
            get {
                return ResourceManager.GetString("Calc_EntirePeriod", resourceCulture) ?? "Calc_EntirePeriod";
            }
        }
        
        /// <summary>
        /// A getter can throw only from GetString, and there is no try/catch here. An exception
        /// raised while reading this text propagates to the caller rather than turning into the key
        /// fallback.
        /// </summary>
        public static string Calc_ErrorSavingTemplate {
            get {
                return ResourceManager.GetString("Calc_ErrorSavingTemplate", resourceCulture) ?? "Calc_ErrorSavingTemplate";
            }
        }
        
        public static string Calc_EstimatedWinProb {
            get {
                return ResourceManager.GetString("Calc_EstimatedWinProb", resourceCulture) ?? "Calc_EstimatedWinProb";
            }
        }
        
        /// <summary>
        /// The Calc_Example keys, from Calc_ExampleExpectedRate down to Calc_ExampleZScore, are
        /// nine separate lookups. A translation may cover any subset of them, and the rest fall
        /// back to neutral text one key at a time.
        /// </summary>
        public static string Calc_ExampleExpectedRate {
            get {
                return ResourceManager.GetString("Calc_ExampleExpectedRate", resourceCulture) ?? "Calc_ExampleExpectedRate";
            }
        }
        
        public static string Calc_ExampleInterpretation {
            get {
                return ResourceManager.GetString("Calc_ExampleInterpretation", resourceCulture) ?? "Calc_ExampleInterpretation";
            }
        }
        
        public static string Calc_ExampleObservedRate {
            get {
                return ResourceManager.GetString("Calc_ExampleObservedRate", resourceCulture) ?? "Calc_ExampleObservedRate";
            }
        }
        
        public static string Calc_ExamplePValue {
            get {
                return ResourceManager.GetString("Calc_ExamplePValue", resourceCulture) ?? "Calc_ExamplePValue";
            }
        }
        
        public static string Calc_ExampleSampleSize {
            get {
                return ResourceManager.GetString("Calc_ExampleSampleSize", resourceCulture) ?? "Calc_ExampleSampleSize";
            }
        }
        
        /// <summary>
        /// While resourceCulture is null, the culture comes from the thread that reads the
        /// property. Two threads with different UI cultures can therefore get different languages
        /// for this same key at the same moment.
        /// </summary>
        public static string Calc_ExampleScenario {
            get {
                return ResourceManager.GetString("Calc_ExampleScenario", resourceCulture) ?? "Calc_ExampleScenario";
            }
        }
        
        public static string Calc_ExampleStdError {
            get {
                return ResourceManager.GetString("Calc_ExampleStdError", resourceCulture) ?? "Calc_ExampleStdError";
            }
        }
        
        public static string Calc_ExampleWins {
            get {
                return ResourceManager.GetString("Calc_ExampleWins", resourceCulture) ?? "Calc_ExampleWins";
            }
        }
        
        public static string Calc_ExampleZScore {
            get {
                return ResourceManager.GetString("Calc_ExampleZScore", resourceCulture) ?? "Calc_ExampleZScore";
            }
        }
        
        public static string Calc_ExpectedRate {
            get {
                return ResourceManager.GetString("Calc_ExpectedRate", resourceCulture) ?? "Calc_ExpectedRate";
            }
        }
        
        public static string Calc_ExpectedValue {
            get {
                return ResourceManager.GetString("Calc_ExpectedValue", resourceCulture) ?? "Calc_ExpectedValue";
            }
        }
        
        public static string Calc_FileFormatHeader {
            get {
                return ResourceManager.GetString("Calc_FileFormatHeader", resourceCulture) ?? "Calc_FileFormatHeader";
            }
        }
        
        public static string Calc_FinalScore {
            get {
                return ResourceManager.GetString("Calc_FinalScore", resourceCulture) ?? "Calc_FinalScore";
            }
        }
        
        public static string Calc_FindLeagues {
            get {
                return ResourceManager.GetString("Calc_FindLeagues", resourceCulture) ?? "Calc_FindLeagues";
            }
        }
        
        /// <summary>
        /// Calc_First50 to Calc_First90 here, and Calc_Last10 to Calc_Last50 further down, are
        /// distinct keys. No number is parsed or formatted in this class, so a new variant needs
        /// its own property and its own entry.
        /// </summary>
        public static string Calc_First50 {
            get {
                return ResourceManager.GetString("Calc_First50", resourceCulture) ?? "Calc_First50";
            }
        }
        
        public static string Calc_First70 {
            get {
                return ResourceManager.GetString("Calc_First70", resourceCulture) ?? "Calc_First70";
            }
        }
        
        public static string Calc_First80 {
            get {
                return ResourceManager.GetString("Calc_First80", resourceCulture) ?? "Calc_First80";
            }
        }
        
        public static string Calc_First90 {
            get {
                return ResourceManager.GetString("Calc_First90", resourceCulture) ?? "Calc_First90";
            }
        }
        
        public static string Calc_FormulaDesc {
            get {
                return ResourceManager.GetString("Calc_FormulaDesc", resourceCulture) ?? "Calc_FormulaDesc";
            }
        }
        
        public static string Calc_FractionalKelly {
            get {
                return ResourceManager.GetString("Calc_FractionalKelly", resourceCulture) ?? "Calc_FractionalKelly";
            }
        }
        
        public static string Calc_FractionalKellyDesc {
            get {
                return ResourceManager.GetString("Calc_FractionalKellyDesc", resourceCulture) ?? "Calc_FractionalKellyDesc";
            }
        }
        
        public static string Calc_FractionalKellyExplain {
            get {
                return ResourceManager.GetString("Calc_FractionalKellyExplain", resourceCulture) ?? "Calc_FractionalKellyExplain";
            }
        }
        
        public static string Calc_FractionalKellyTitle {
            get {
                return ResourceManager.GetString("Calc_FractionalKellyTitle", resourceCulture) ?? "Calc_FractionalKellyTitle";
            }
        }
        
        public static string Calc_FractionalOddsExplain {
            get {
                return ResourceManager.GetString("Calc_FractionalOddsExplain", resourceCulture) ?? "Calc_FractionalOddsExplain";
            }
        }
        
        public static string Calc_GoodEvidence {
            get {
                return ResourceManager.GetString("Calc_GoodEvidence", resourceCulture) ?? "Calc_GoodEvidence";
            }
        }
        
        public static string Calc_HalfHandicapDesc {
            get {
                return ResourceManager.GetString("Calc_HalfHandicapDesc", resourceCulture) ?? "Calc_HalfHandicapDesc";
            }
        }
        
        public static string Calc_HalfHandicapTitle {
            get {
                return ResourceManager.GetString("Calc_HalfHandicapTitle", resourceCulture) ?? "Calc_HalfHandicapTitle";
            }
        }
        
        public static string Calc_HandicapApplied {
            get {
                return ResourceManager.GetString("Calc_HandicapApplied", resourceCulture) ?? "Calc_HandicapApplied";
            }
        }
        
        public static string Calc_HandicapHome {
            get {
                return ResourceManager.GetString("Calc_HandicapHome", resourceCulture) ?? "Calc_HandicapHome";
            }
        }
        
        public static string Calc_HedgedDutchBetting {
            get {
                return ResourceManager.GetString("Calc_HedgedDutchBetting", resourceCulture) ?? "Calc_HedgedDutchBetting";
            }
        }
        
        public static string Calc_HedgedDutchTitle {
            get {
                return ResourceManager.GetString("Calc_HedgedDutchTitle", resourceCulture) ?? "Calc_HedgedDutchTitle";
            }
        }
        
        public static string Calc_HedgedSelectPrimary {
            get {
                return ResourceManager.GetString("Calc_HedgedSelectPrimary", resourceCulture) ?? "Calc_HedgedSelectPrimary";
            }
        }
        
        public static string Calc_HedgedSelectSecondary {
            get {
                return ResourceManager.GetString("Calc_HedgedSelectSecondary", resourceCulture) ?? "Calc_HedgedSelectSecondary";
            }
        }
        
        public static string Calc_HedgedStake {
            get {
                return ResourceManager.GetString("Calc_HedgedStake", resourceCulture) ?? "Calc_HedgedStake";
            }
        }
        
        public static string Calc_HighlightIf {
            get {
                return ResourceManager.GetString("Calc_HighlightIf", resourceCulture) ?? "Calc_HighlightIf";
            }
        }
        
        public static string Calc_HighlySignificant {
            get {
                return ResourceManager.GetString("Calc_HighlySignificant", resourceCulture) ?? "Calc_HighlySignificant";
            }
        }
        
        public static string Calc_HomeLabel {
            get {
                return ResourceManager.GetString("Calc_HomeLabel", resourceCulture) ?? "Calc_HomeLabel";
            }
        }
        
        public static string Calc_HomeTeam1 {
            get {
                return ResourceManager.GetString("Calc_HomeTeam1", resourceCulture) ?? "Calc_HomeTeam1";
            }
        }
        
        public static string Calc_HongKong {
            get {
                return ResourceManager.GetString("Calc_HongKong", resourceCulture) ?? "Calc_HongKong";
            }
        }
        
        public static string Calc_HongKongOddsExplain {
            get {
                return ResourceManager.GetString("Calc_HongKongOddsExplain", resourceCulture) ?? "Calc_HongKongOddsExplain";
            }
        }
        
        public static string Calc_HowToInterpret {
            get {
                return ResourceManager.GetString("Calc_HowToInterpret", resourceCulture) ?? "Calc_HowToInterpret";
            }
        }
        
        public static string Calc_HowToUse {
            get {
                return ResourceManager.GetString("Calc_HowToUse", resourceCulture) ?? "Calc_HowToUse";
            }
        }
        
        public static string Calc_HowToUseNoteDesc {
            get {
                return ResourceManager.GetString("Calc_HowToUseNoteDesc", resourceCulture) ?? "Calc_HowToUseNoteDesc";
            }
        }
        
        public static string Calc_HowToUseNoteTitle {
            get {
                return ResourceManager.GetString("Calc_HowToUseNoteTitle", resourceCulture) ?? "Calc_HowToUseNoteTitle";
            }
        }
        
        /// <summary>
        /// There is no indexed accessor, so callers read Calc_HowToUseStep1 to Calc_HowToUseStep5
        /// by name. A sixth step would need both a new property and a new resource entry.
        /// </summary>
        public static string Calc_HowToUseStep1 {
            get {
                return ResourceManager.GetString("Calc_HowToUseStep1", resourceCulture) ?? "Calc_HowToUseStep1";
            }
        }
        
        public static string Calc_HowToUseStep2 {
            get {
                return ResourceManager.GetString("Calc_HowToUseStep2", resourceCulture) ?? "Calc_HowToUseStep2";
            }
        }
        
        public static string Calc_HowToUseStep3 {
            get {
                return ResourceManager.GetString("Calc_HowToUseStep3", resourceCulture) ?? "Calc_HowToUseStep3";
            }
        }
        
        public static string Calc_HowToUseStep4 {
            get {
                return ResourceManager.GetString("Calc_HowToUseStep4", resourceCulture) ?? "Calc_HowToUseStep4";
            }
        }
        
        public static string Calc_HowToUseStep5 {
            get {
                return ResourceManager.GetString("Calc_HowToUseStep5", resourceCulture) ?? "Calc_HowToUseStep5";
            }
        }
        
        public static string Calc_IfLoses {
            get {
                return ResourceManager.GetString("Calc_IfLoses", resourceCulture) ?? "Calc_IfLoses";
            }
        }
        
        public static string Calc_IfPreferredWins {
            get {
                return ResourceManager.GetString("Calc_IfPreferredWins", resourceCulture) ?? "Calc_IfPreferredWins";
            }
        }
        
        public static string Calc_IfWins {
            get {
                return ResourceManager.GetString("Calc_IfWins", resourceCulture) ?? "Calc_IfWins";
            }
        }
        
        public static string Calc_ImpliedProbability {
            get {
                return ResourceManager.GetString("Calc_ImpliedProbability", resourceCulture) ?? "Calc_ImpliedProbability";
            }
        }
        
        public static string Calc_ImpliedProbabilityLabel {
            get {
                return ResourceManager.GetString("Calc_ImpliedProbabilityLabel", resourceCulture) ?? "Calc_ImpliedProbabilityLabel";
            }
        }
        
        public static string Calc_ImpliedWinProbability {
            get {
                return ResourceManager.GetString("Calc_ImpliedWinProbability", resourceCulture) ?? "Calc_ImpliedWinProbability";
            }
        }
        
        public static string Calc_ImportantConsiderations {
            get {
                return ResourceManager.GetString("Calc_ImportantConsiderations", resourceCulture) ?? "Calc_ImportantConsiderations";
            }
        }
        
        public static string Calc_Indonesian {
            get {
                return ResourceManager.GetString("Calc_Indonesian", resourceCulture) ?? "Calc_Indonesian";
            }
        }
        
        public static string Calc_IndonesianOddsExplain {
            get {
                return ResourceManager.GetString("Calc_IndonesianOddsExplain", resourceCulture) ?? "Calc_IndonesianOddsExplain";
            }
        }
        
        public static string Calc_InterpretationHeader {
            get {
                return ResourceManager.GetString("Calc_InterpretationHeader", resourceCulture) ?? "Calc_InterpretationHeader";
            }
        }
        
        public static string Calc_KellyFormulaDesc {
            get {
                return ResourceManager.GetString("Calc_KellyFormulaDesc", resourceCulture) ?? "Calc_KellyFormulaDesc";
            }
        }
        
        public static string Calc_KellyFormulaTitle {
            get {
                return ResourceManager.GetString("Calc_KellyFormulaTitle", resourceCulture) ?? "Calc_KellyFormulaTitle";
            }
        }
        
        public static string Calc_KellyImportantDesc {
            get {
                return ResourceManager.GetString("Calc_KellyImportantDesc", resourceCulture) ?? "Calc_KellyImportantDesc";
            }
        }
        
        public static string Calc_KellyImportantTitle {
            get {
                return ResourceManager.GetString("Calc_KellyImportantTitle", resourceCulture) ?? "Calc_KellyImportantTitle";
            }
        }
        
        /// <summary>
        /// Setting resourceCulture to CultureInfo.InvariantCulture makes this and every other
        /// lookup read the neutral resources directly, skipping any satellite assembly.
        /// </summary>
        public static string Calc_KellyPercent {
            get {
                return ResourceManager.GetString("Calc_KellyPercent", resourceCulture) ?? "Calc_KellyPercent";
            }
        }
        
        public static string Calc_KellyTitle {
            get {
                return ResourceManager.GetString("Calc_KellyTitle", resourceCulture) ?? "Calc_KellyTitle";
            }
        }
        
        public static string Calc_Last10 {
            get {
                return ResourceManager.GetString("Calc_Last10", resourceCulture) ?? "Calc_Last10";
            }
        }
        
        public static string Calc_Last20 {
            get {
                return ResourceManager.GetString("Calc_Last20", resourceCulture) ?? "Calc_Last20";
            }
        }
        
        public static string Calc_Last30 {
            get {
                return ResourceManager.GetString("Calc_Last30", resourceCulture) ?? "Calc_Last30";
            }
        }
        
        public static string Calc_Last50 {
            get {
                return ResourceManager.GetString("Calc_Last50", resourceCulture) ?? "Calc_Last50";
            }
        }
        
        public static string Calc_Lay {
            get {
                return ResourceManager.GetString("Calc_Lay", resourceCulture) ?? "Calc_Lay";
            }
        }
        
        public static string Calc_LayBetDesc {
            get {
                return ResourceManager.GetString("Calc_LayBetDesc", resourceCulture) ?? "Calc_LayBetDesc";
            }
        }
        
        public static string Calc_LayBetTitle {
            get {
                return ResourceManager.GetString("Calc_LayBetTitle", resourceCulture) ?? "Calc_LayBetTitle";
            }
        }
        
        public static string Calc_LayOdds {
            get {
                return ResourceManager.GetString("Calc_LayOdds", resourceCulture) ?? "Calc_LayOdds";
            }
        }
        
        public static string Calc_LaySelectionB {
            get {
                return ResourceManager.GetString("Calc_LaySelectionB", resourceCulture) ?? "Calc_LaySelectionB";
            }
        }
        
        public static string Calc_Leagues {
            get {
                return ResourceManager.GetString("Calc_Leagues", resourceCulture) ?? "Calc_Leagues";
            }
        }
        
        public static string Calc_Legs {
            get {
                return ResourceManager.GetString("Calc_Legs", resourceCulture) ?? "Calc_Legs";
            }
        }
        
        public static string Calc_Liability {
            get {
                return ResourceManager.GetString("Calc_Liability", resourceCulture) ?? "Calc_Liability";
            }
        }
        
        public static string Calc_LiabilityDesc {
            get {
                return ResourceManager.GetString("Calc_LiabilityDesc", resourceCulture) ?? "Calc_LiabilityDesc";
            }
        }
        
        public static string Calc_LiabilityTitle {
            get {
                return ResourceManager.GetString("Calc_LiabilityTitle", resourceCulture) ?? "Calc_LiabilityTitle";
            }
        }
        
        public static string Calc_LoadResultsFile {
            get {
                return ResourceManager.GetString("Calc_LoadResultsFile", resourceCulture) ?? "Calc_LoadResultsFile";
            }
        }
        
        public static string Calc_LossIfLoses {
            get {
                return ResourceManager.GetString("Calc_LossIfLoses", resourceCulture) ?? "Calc_LossIfLoses";
            }
        }
        
        public static string Calc_Malay {
            get {
                return ResourceManager.GetString("Calc_Malay", resourceCulture) ?? "Calc_Malay";
            }
        }
        
        public static string Calc_MalayOddsExplain {
            get {
                return ResourceManager.GetString("Calc_MalayOddsExplain", resourceCulture) ?? "Calc_MalayOddsExplain";
            }
        }
        
        public static string Calc_ManualInputTitle {
            get {
                return ResourceManager.GetString("Calc_ManualInputTitle", resourceCulture) ?? "Calc_ManualInputTitle";
            }
        }
        
        public static string Calc_Market {
            get {
                return ResourceManager.GetString("Calc_Market", resourceCulture) ?? "Calc_Market";
            }
        }
        
        public static string Calc_MarketOdds {
            get {
                return ResourceManager.GetString("Calc_MarketOdds", resourceCulture) ?? "Calc_MarketOdds";
            }
        }
        
        public static string Calc_MathBehindIt {
            get {
                return ResourceManager.GetString("Calc_MathBehindIt", resourceCulture) ?? "Calc_MathBehindIt";
            }
        }
        
        /// <summary>
        /// Assigning null back to resourceCulture returns every getter to the thread's
        /// CurrentUICulture on its next read. No other reset is needed, because no string is cached
        /// here.
        /// </summary>
        public static string Calc_NSampleSize {
            get {
                return ResourceManager.GetString("Calc_NSampleSize", resourceCulture) ?? "Calc_NSampleSize";
            }
        }
        
        public static string Calc_NoFileLoaded {
            get {
                return ResourceManager.GetString("Calc_NoFileLoaded", resourceCulture) ?? "Calc_NoFileLoaded";
            }
        }
        
        public static string Calc_NormalVariance {
            get {
                return ResourceManager.GetString("Calc_NormalVariance", resourceCulture) ?? "Calc_NormalVariance";
            }
        }
        
        /// <summary>
        /// The fallback text is never localized. Whatever the culture, an absent entry yields the
        /// same key literal, here Calc_NotSignificant.
        /// </summary>
        public static string Calc_NotSignificant {
            get {
                return ResourceManager.GetString("Calc_NotSignificant", resourceCulture) ?? "Calc_NotSignificant";
            }
        }
        
        public static string Calc_NumberOfWins {
            get {
                return ResourceManager.GetString("Calc_NumberOfWins", resourceCulture) ?? "Calc_NumberOfWins";
            }
        }
        
        public static string Calc_ObservedRate {
            get {
                return ResourceManager.GetString("Calc_ObservedRate", resourceCulture) ?? "Calc_ObservedRate";
            }
        }
        
        public static string Calc_ObservedRateFormula {
            get {
                return ResourceManager.GetString("Calc_ObservedRateFormula", resourceCulture) ?? "Calc_ObservedRateFormula";
            }
        }
        
        public static string Calc_Odds {
            get {
                return ResourceManager.GetString("Calc_Odds", resourceCulture) ?? "Calc_Odds";
            }
        }
        
        public static string Calc_OddsConverterTitle {
            get {
                return ResourceManager.GetString("Calc_OddsConverterTitle", resourceCulture) ?? "Calc_OddsConverterTitle";
            }
        }
        
        public static string Calc_OddsFormatGuide {
            get {
                return ResourceManager.GetString("Calc_OddsFormatGuide", resourceCulture) ?? "Calc_OddsFormatGuide";
            }
        }
        
        public static string Calc_OfBankroll {
            get {
                return ResourceManager.GetString("Calc_OfBankroll", resourceCulture) ?? "Calc_OfBankroll";
            }
        }
        
        /// <summary>
        /// Repeated reads do not reload resource files each time. The manager keeps each culture's
        /// resource set after first loading it, so later reads of this or any other key for that
        /// culture are served from memory.
        /// </summary>
        public static string Calc_OnlyHighlighted {
            get {
                return ResourceManager.GetString("Calc_OnlyHighlighted", resourceCulture) ?? "Calc_OnlyHighlighted";
            }
        }
        
        public static string Calc_OptionalPushProb {
            get {
                return ResourceManager.GetString("Calc_OptionalPushProb", resourceCulture) ?? "Calc_OptionalPushProb";
            }
        }
        
        public static string Calc_Or {
            get {
                return ResourceManager.GetString("Calc_Or", resourceCulture) ?? "Calc_Or";
            }
        }
        
        public static string Calc_PImpliedProb {
            get {
                return ResourceManager.GetString("Calc_PImpliedProb", resourceCulture) ?? "Calc_PImpliedProb";
            }
        }
        
        public static string Calc_PValue {
            get {
                return ResourceManager.GetString("Calc_PValue", resourceCulture) ?? "Calc_PValue";
            }
        }
        
        /// <summary>
        /// The declaration order follows ordinal string order and has no effect on lookup. Example:
        /// Calc_PValue01to1 precedes Calc_PValue1to5 because 0 (0x30) sorts before 1 (0x31), and
        /// Calc_PValueGt10 follows Calc_PValue5to10 because G (0x47) sorts after 5 (0x35).
        /// </summary>
        public static string Calc_PValue01to1 {
            get {
                return ResourceManager.GetString("Calc_PValue01to1", resourceCulture) ?? "Calc_PValue01to1";
            }
        }
        
        public static string Calc_PValue1to5 {
            get {
                return ResourceManager.GetString("Calc_PValue1to5", resourceCulture) ?? "Calc_PValue1to5";
            }
        }
        
        public static string Calc_PValue5to10 {
            get {
                return ResourceManager.GetString("Calc_PValue5to10", resourceCulture) ?? "Calc_PValue5to10";
            }
        }
        
        public static string Calc_PValueCalculator {
            get {
                return ResourceManager.GetString("Calc_PValueCalculator", resourceCulture) ?? "Calc_PValueCalculator";
            }
        }
        
        public static string Calc_PValueGt10 {
            get {
                return ResourceManager.GetString("Calc_PValueGt10", resourceCulture) ?? "Calc_PValueGt10";
            }
        }
        
        public static string Calc_PValueLt01 {
            get {
                return ResourceManager.GetString("Calc_PValueLt01", resourceCulture) ?? "Calc_PValueLt01";
            }
        }
        
        public static string Calc_PValueLte {
            get {
                return ResourceManager.GetString("Calc_PValueLte", resourceCulture) ?? "Calc_PValueLte";
            }
        }
        
        public static string Calc_PValueNotProbDesc {
            get {
                return ResourceManager.GetString("Calc_PValueNotProbDesc", resourceCulture) ?? "Calc_PValueNotProbDesc";
            }
        }
        
        public static string Calc_PValueNotProbTitle {
            get {
                return ResourceManager.GetString("Calc_PValueNotProbTitle", resourceCulture) ?? "Calc_PValueNotProbTitle";
            }
        }
        
        public static string Calc_PValueTestTitle {
            get {
                return ResourceManager.GetString("Calc_PValueTestTitle", resourceCulture) ?? "Calc_PValueTestTitle";
            }
        }
        
        /// <summary>
        /// Calc_Parameters comes after every Calc_PValue key in ordinal order, because upper-case V
        /// (0x56) sorts before lower-case a (0x61).
        /// </summary>
        public static string Calc_Parameters {
            get {
                return ResourceManager.GetString("Calc_Parameters", resourceCulture) ?? "Calc_Parameters";
            }
        }
        
        public static string Calc_ParlayResults {
            get {
                return ResourceManager.GetString("Calc_ParlayResults", resourceCulture) ?? "Calc_ParlayResults";
            }
        }
        
        public static string Calc_ParlayTitle {
            get {
                return ResourceManager.GetString("Calc_ParlayTitle", resourceCulture) ?? "Calc_ParlayTitle";
            }
        }
        
        public static string Calc_PerBet {
            get {
                return ResourceManager.GetString("Calc_PerBet", resourceCulture) ?? "Calc_PerBet";
            }
        }
        
        /// <summary>
        /// Both literals in a getter hold the same text. If one is edited without the other, an
        /// absent entry shows text that differs from the key that was actually searched for.
        /// </summary>
        public static string Calc_PotentialReturn {
            get {
                return ResourceManager.GetString("Calc_PotentialReturn", resourceCulture) ?? "Calc_PotentialReturn";
            }
        }
        
        public static string Calc_PracticalExample {
            get {
                return ResourceManager.GetString("Calc_PracticalExample", resourceCulture) ?? "Calc_PracticalExample";
            }
        }
        
        public static string Calc_ProbablyLucky {
            get {
                return ResourceManager.GetString("Calc_ProbablyLucky", resourceCulture) ?? "Calc_ProbablyLucky";
            }
        }
        
        public static string Calc_Profit {
            get {
                return ResourceManager.GetString("Calc_Profit", resourceCulture) ?? "Calc_Profit";
            }
        }
        
        public static string Calc_ProfitAnyWin {
            get {
                return ResourceManager.GetString("Calc_ProfitAnyWin", resourceCulture) ?? "Calc_ProfitAnyWin";
            }
        }
        
        public static string Calc_ProfitIfLoses {
            get {
                return ResourceManager.GetString("Calc_ProfitIfLoses", resourceCulture) ?? "Calc_ProfitIfLoses";
            }
        }
        
        public static string Calc_ProfitIfWins {
            get {
                return ResourceManager.GetString("Calc_ProfitIfWins", resourceCulture) ?? "Calc_ProfitIfWins";
            }
        }
        
        public static string Calc_ProfitLoss {
            get {
                return ResourceManager.GetString("Calc_ProfitLoss", resourceCulture) ?? "Calc_ProfitLoss";
            }
        }
        
        public static string Calc_ProfitPrimaryWins {
            get {
                return ResourceManager.GetString("Calc_ProfitPrimaryWins", resourceCulture) ?? "Calc_ProfitPrimaryWins";
            }
        }
        
        public static string Calc_ProfitSecondaryWins {
            get {
                return ResourceManager.GetString("Calc_ProfitSecondaryWins", resourceCulture) ?? "Calc_ProfitSecondaryWins";
            }
        }
        
        public static string Calc_PushProbability {
            get {
                return ResourceManager.GetString("Calc_PushProbability", resourceCulture) ?? "Calc_PushProbability";
            }
        }
        
        public static string Calc_QuarterHandicapBreakdown {
            get {
                return ResourceManager.GetString("Calc_QuarterHandicapBreakdown", resourceCulture) ?? "Calc_QuarterHandicapBreakdown";
            }
        }
        
        public static string Calc_QuarterHandicapDesc {
            get {
                return ResourceManager.GetString("Calc_QuarterHandicapDesc", resourceCulture) ?? "Calc_QuarterHandicapDesc";
            }
        }
        
        public static string Calc_QuarterHandicapTitle {
            get {
                return ResourceManager.GetString("Calc_QuarterHandicapTitle", resourceCulture) ?? "Calc_QuarterHandicapTitle";
            }
        }
        
        /// <summary>
        /// Calc_ROI sorts before Calc_Recommendation because upper-case O (0x4F) precedes
        /// lower-case e (0x65). The key keeps its capitals exactly as written, as the
        /// case-sensitive lookup requires.
        /// </summary>
        public static string Calc_ROI {
            get {
                return ResourceManager.GetString("Calc_ROI", resourceCulture) ?? "Calc_ROI";
            }
        }
        
        public static string Calc_Recommendation {
            get {
                return ResourceManager.GetString("Calc_Recommendation", resourceCulture) ?? "Calc_Recommendation";
            }
        }
        
        public static string Calc_RecommendedStake {
            get {
                return ResourceManager.GetString("Calc_RecommendedStake", resourceCulture) ?? "Calc_RecommendedStake";
            }
        }
        
        public static string Calc_RecommendedStakes {
            get {
                return ResourceManager.GetString("Calc_RecommendedStakes", resourceCulture) ?? "Calc_RecommendedStakes";
            }
        }
        
        public static string Calc_Result {
            get {
                return ResourceManager.GetString("Calc_Result", resourceCulture) ?? "Calc_Result";
            }
        }
        
        public static string Calc_Results {
            get {
                return ResourceManager.GetString("Calc_Results", resourceCulture) ?? "Calc_Results";
            }
        }
        
        public static string Calc_Return {
            get {
                return ResourceManager.GetString("Calc_Return", resourceCulture) ?? "Calc_Return";
            }
        }
        
        public static string Calc_ReturnToResults {
            get {
                return ResourceManager.GetString("Calc_ReturnToResults", resourceCulture) ?? "Calc_ReturnToResults";
            }
        }
        
        public static string Calc_Sample {
            get {
                return ResourceManager.GetString("Calc_Sample", resourceCulture) ?? "Calc_Sample";
            }
        }
        
        public static string Calc_SampleGte {
            get {
                return ResourceManager.GetString("Calc_SampleGte", resourceCulture) ?? "Calc_SampleGte";
            }
        }
        
        public static string Calc_SampleLabel {
            get {
                return ResourceManager.GetString("Calc_SampleLabel", resourceCulture) ?? "Calc_SampleLabel";
            }
        }
        
        public static string Calc_SampleSizeMattersDesc {
            get {
                return ResourceManager.GetString("Calc_SampleSizeMattersDesc", resourceCulture) ?? "Calc_SampleSizeMattersDesc";
            }
        }
        
        public static string Calc_SampleSizeMattersTitle {
            get {
                return ResourceManager.GetString("Calc_SampleSizeMattersTitle", resourceCulture) ?? "Calc_SampleSizeMattersTitle";
            }
        }
        
        public static string Calc_SampleSizeN {
            get {
                return ResourceManager.GetString("Calc_SampleSizeN", resourceCulture) ?? "Calc_SampleSizeN";
            }
        }
        
        public static string Calc_SecondPeriod {
            get {
                return ResourceManager.GetString("Calc_SecondPeriod", resourceCulture) ?? "Calc_SecondPeriod";
            }
        }
        
        public static string Calc_SelectMarketForGraphs {
            get {
                return ResourceManager.GetString("Calc_SelectMarketForGraphs", resourceCulture) ?? "Calc_SelectMarketForGraphs";
            }
        }
        
        public static string Calc_SelectionA {
            get {
                return ResourceManager.GetString("Calc_SelectionA", resourceCulture) ?? "Calc_SelectionA";
            }
        }
        
        public static string Calc_SelectionB {
            get {
                return ResourceManager.GetString("Calc_SelectionB", resourceCulture) ?? "Calc_SelectionB";
            }
        }
        
        public static string Calc_SelectionInvalidOdds {
            get {
                return ResourceManager.GetString("Calc_SelectionInvalidOdds", resourceCulture) ?? "Calc_SelectionInvalidOdds";
            }
        }
        
        public static string Calc_SelectionLabel {
            get {
                return ResourceManager.GetString("Calc_SelectionLabel", resourceCulture) ?? "Calc_SelectionLabel";
            }
        }
        
        public static string Calc_SelectionWishToBet {
            get {
                return ResourceManager.GetString("Calc_SelectionWishToBet", resourceCulture) ?? "Calc_SelectionWishToBet";
            }
        }
        
        /// <summary>
        /// Calc_Selections11to20 is placed before Calc_Selections1to10 by ordinal order. After the
        /// shared text Calc_Selections1, the next characters are 1 (0x31) and t (0x74).
        /// </summary>
        public static string Calc_Selections11to20 {
            get {
                return ResourceManager.GetString("Calc_Selections11to20", resourceCulture) ?? "Calc_Selections11to20";
            }
        }
        
        public static string Calc_Selections1to10 {
            get {
                return ResourceManager.GetString("Calc_Selections1to10", resourceCulture) ?? "Calc_Selections1to10";
            }
        }
        
        public static string Calc_ShowLines {
            get {
                return ResourceManager.GetString("Calc_ShowLines", resourceCulture) ?? "Calc_ShowLines";
            }
        }
        
        public static string Calc_Significance {
            get {
                return ResourceManager.GetString("Calc_Significance", resourceCulture) ?? "Calc_Significance";
            }
        }
        
        public static string Calc_SignificantStar {
            get {
                return ResourceManager.GetString("Calc_SignificantStar", resourceCulture) ?? "Calc_SignificantStar";
            }
        }
        
        public static string Calc_SomeIndication {
            get {
                return ResourceManager.GetString("Calc_SomeIndication", resourceCulture) ?? "Calc_SomeIndication";
            }
        }
        
        public static string Calc_Stake {
            get {
                return ResourceManager.GetString("Calc_Stake", resourceCulture) ?? "Calc_Stake";
            }
        }
        
        public static string Calc_StakeDollar {
            get {
                return ResourceManager.GetString("Calc_StakeDollar", resourceCulture) ?? "Calc_StakeDollar";
            }
        }
        
        public static string Calc_StakeOnAway {
            get {
                return ResourceManager.GetString("Calc_StakeOnAway", resourceCulture) ?? "Calc_StakeOnAway";
            }
        }
        
        public static string Calc_StakeOnDraw {
            get {
                return ResourceManager.GetString("Calc_StakeOnDraw", resourceCulture) ?? "Calc_StakeOnDraw";
            }
        }
        
        public static string Calc_StakeOnHome {
            get {
                return ResourceManager.GetString("Calc_StakeOnHome", resourceCulture) ?? "Calc_StakeOnHome";
            }
        }
        
        public static string Calc_StandardDutch {
            get {
                return ResourceManager.GetString("Calc_StandardDutch", resourceCulture) ?? "Calc_StandardDutch";
            }
        }
        
        public static string Calc_StatsSignificant {
            get {
                return ResourceManager.GetString("Calc_StatsSignificant", resourceCulture) ?? "Calc_StatsSignificant";
            }
        }
        
        public static string Calc_StdErrorFormula {
            get {
                return ResourceManager.GetString("Calc_StdErrorFormula", resourceCulture) ?? "Calc_StdErrorFormula";
            }
        }
        
        public static string Calc_Strategy1Desc {
            get {
                return ResourceManager.GetString("Calc_Strategy1Desc", resourceCulture) ?? "Calc_Strategy1Desc";
            }
        }
        
        public static string Calc_Strategy1SingleBet {
            get {
                return ResourceManager.GetString("Calc_Strategy1SingleBet", resourceCulture) ?? "Calc_Strategy1SingleBet";
            }
        }
        
        public static string Calc_Strategy2Desc {
            get {
                return ResourceManager.GetString("Calc_Strategy2Desc", resourceCulture) ?? "Calc_Strategy2Desc";
            }
        }
        
        public static string Calc_Strategy2EqualProfit {
            get {
                return ResourceManager.GetString("Calc_Strategy2EqualProfit", resourceCulture) ?? "Calc_Strategy2EqualProfit";
            }
        }
        
        public static string Calc_StrongEvidence {
            get {
                return ResourceManager.GetString("Calc_StrongEvidence", resourceCulture) ?? "Calc_StrongEvidence";
            }
        }
        
        public static string Calc_SumImpliedProb {
            get {
                return ResourceManager.GetString("Calc_SumImpliedProb", resourceCulture) ?? "Calc_SumImpliedProb";
            }
        }
        
        /// <summary>
        /// The Calc_Tab keys, from Calc_TabArbitrage to Calc_TabResults, are read when the getter
        /// runs. Text a caller stored earlier keeps the old language until it reads the property
        /// again.
        /// </summary>
        public static string Calc_TabArbitrage {
            get {
                return ResourceManager.GetString("Calc_TabArbitrage", resourceCulture) ?? "Calc_TabArbitrage";
            }
        }
        
        public static string Calc_TabAsianHandicap {
            get {
                return ResourceManager.GetString("Calc_TabAsianHandicap", resourceCulture) ?? "Calc_TabAsianHandicap";
            }
        }
        
        public static string Calc_TabBackLay {
            get {
                return ResourceManager.GetString("Calc_TabBackLay", resourceCulture) ?? "Calc_TabBackLay";
            }
        }
        
        public static string Calc_TabDnbDc {
            get {
                return ResourceManager.GetString("Calc_TabDnbDc", resourceCulture) ?? "Calc_TabDnbDc";
            }
        }
        
        public static string Calc_TabEducational {
            get {
                return ResourceManager.GetString("Calc_TabEducational", resourceCulture) ?? "Calc_TabEducational";
            }
        }
        
        public static string Calc_TabGraphs {
            get {
                return ResourceManager.GetString("Calc_TabGraphs", resourceCulture) ?? "Calc_TabGraphs";
            }
        }
        
        public static string Calc_TabHedgedDutch {
            get {
                return ResourceManager.GetString("Calc_TabHedgedDutch", resourceCulture) ?? "Calc_TabHedgedDutch";
            }
        }
        
        public static string Calc_TabKelly {
            get {
                return ResourceManager.GetString("Calc_TabKelly", resourceCulture) ?? "Calc_TabKelly";
            }
        }
        
        public static string Calc_TabLoadAnalyse {
            get {
                return ResourceManager.GetString("Calc_TabLoadAnalyse", resourceCulture) ?? "Calc_TabLoadAnalyse";
            }
        }
        
        public static string Calc_TabManualInput {
            get {
                return ResourceManager.GetString("Calc_TabManualInput", resourceCulture) ?? "Calc_TabManualInput";
            }
        }
        
        public static string Calc_TabOddsConverter {
            get {
                return ResourceManager.GetString("Calc_TabOddsConverter", resourceCulture) ?? "Calc_TabOddsConverter";
            }
        }
        
        public static string Calc_TabPValueTest {
            get {
                return ResourceManager.GetString("Calc_TabPValueTest", resourceCulture) ?? "Calc_TabPValueTest";
            }
        }
        
        public static string Calc_TabParlay {
            get {
                return ResourceManager.GetString("Calc_TabParlay", resourceCulture) ?? "Calc_TabParlay";
            }
        }
        
        public static string Calc_TabResults {
            get {
                return ResourceManager.GetString("Calc_TabResults", resourceCulture) ?? "Calc_TabResults";
            }
        }
        
        public static string Calc_Teams {
            get {
                return ResourceManager.GetString("Calc_Teams", resourceCulture) ?? "Calc_Teams";
            }
        }
        
        public static string Calc_TemplateSavedMessage {
            get {
                return ResourceManager.GetString("Calc_TemplateSavedMessage", resourceCulture) ?? "Calc_TemplateSavedMessage";
            }
        }
        
        public static string Calc_TemplateSavedTitle {
            get {
                return ResourceManager.GetString("Calc_TemplateSavedTitle", resourceCulture) ?? "Calc_TemplateSavedTitle";
            }
        }
        
        public static string Calc_TotalReturn {
            get {
                return ResourceManager.GetString("Calc_TotalReturn", resourceCulture) ?? "Calc_TotalReturn";
            }
        }
        
        public static string Calc_TotalStake {
            get {
                return ResourceManager.GetString("Calc_TotalStake", resourceCulture) ?? "Calc_TotalStake";
            }
        }
        
        /// <summary>
        /// Each getter evaluates the culture on its own. If a thread's UI culture changes between
        /// reading Calc_TwoOutcomeDesc and Calc_TwoOutcomeTitle, with resourceCulture null, the two
        /// texts can come from different languages.
        /// </summary>
        public static string Calc_TwoOutcomeDesc {
            get {
                return ResourceManager.GetString("Calc_TwoOutcomeDesc", resourceCulture) ?? "Calc_TwoOutcomeDesc";
            }
        }
        
        public static string Calc_TwoOutcomeTitle {
            get {
                return ResourceManager.GetString("Calc_TwoOutcomeTitle", resourceCulture) ?? "Calc_TwoOutcomeTitle";
            }
        }
        
        public static string Calc_UnderstandingAH {
            get {
                return ResourceManager.GetString("Calc_UnderstandingAH", resourceCulture) ?? "Calc_UnderstandingAH";
            }
        }
        
        public static string Calc_UnderstandingArbitrage {
            get {
                return ResourceManager.GetString("Calc_UnderstandingArbitrage", resourceCulture) ?? "Calc_UnderstandingArbitrage";
            }
        }
        
        public static string Calc_UnderstandingBackLay {
            get {
                return ResourceManager.GetString("Calc_UnderstandingBackLay", resourceCulture) ?? "Calc_UnderstandingBackLay";
            }
        }
        
        public static string Calc_UnderstandingDnbDc {
            get {
                return ResourceManager.GetString("Calc_UnderstandingDnbDc", resourceCulture) ?? "Calc_UnderstandingDnbDc";
            }
        }
        
        public static string Calc_UnderstandingKelly {
            get {
                return ResourceManager.GetString("Calc_UnderstandingKelly", resourceCulture) ?? "Calc_UnderstandingKelly";
            }
        }
        
        public static string Calc_UnderstandingPValues {
            get {
                return ResourceManager.GetString("Calc_UnderstandingPValues", resourceCulture) ?? "Calc_UnderstandingPValues";
            }
        }
        
        public static string Calc_VerySignificant {
            get {
                return ResourceManager.GetString("Calc_VerySignificant", resourceCulture) ?? "Calc_VerySignificant";
            }
        }
        
        public static string Calc_VeryStrongEvidence {
            get {
                return ResourceManager.GetString("Calc_VeryStrongEvidence", resourceCulture) ?? "Calc_VeryStrongEvidence";
            }
        }
        
        public static string Calc_WeakEvidence {
            get {
                return ResourceManager.GetString("Calc_WeakEvidence", resourceCulture) ?? "Calc_WeakEvidence";
            }
        }
        
        public static string Calc_WhatIsArbDesc {
            get {
                return ResourceManager.GetString("Calc_WhatIsArbDesc", resourceCulture) ?? "Calc_WhatIsArbDesc";
            }
        }
        
        public static string Calc_WhatIsArbTitle {
            get {
                return ResourceManager.GetString("Calc_WhatIsArbTitle", resourceCulture) ?? "Calc_WhatIsArbTitle";
            }
        }
        
        public static string Calc_WhatIsPValue {
            get {
                return ResourceManager.GetString("Calc_WhatIsPValue", resourceCulture) ?? "Calc_WhatIsPValue";
            }
        }
        
        public static string Calc_WhatIsPValueDesc1 {
            get {
                return ResourceManager.GetString("Calc_WhatIsPValueDesc1", resourceCulture) ?? "Calc_WhatIsPValueDesc1";
            }
        }
        
        public static string Calc_WhatIsPValueDesc2 {
            get {
                return ResourceManager.GetString("Calc_WhatIsPValueDesc2", resourceCulture) ?? "Calc_WhatIsPValueDesc2";
            }
        }
        
        public static string Calc_WhatIsPValueDesc3 {
            get {
                return ResourceManager.GetString("Calc_WhatIsPValueDesc3", resourceCulture) ?? "Calc_WhatIsPValueDesc3";
            }
        }
        
        public static string Calc_WhenArbDesc {
            get {
                return ResourceManager.GetString("Calc_WhenArbDesc", resourceCulture) ?? "Calc_WhenArbDesc";
            }
        }
        
        public static string Calc_WhenArbTitle {
            get {
                return ResourceManager.GetString("Calc_WhenArbTitle", resourceCulture) ?? "Calc_WhenArbTitle";
            }
        }
        
        public static string Calc_WhereLabel {
            get {
                return ResourceManager.GetString("Calc_WhereLabel", resourceCulture) ?? "Calc_WhereLabel";
            }
        }
        
        public static string Calc_WholeHandicapDesc {
            get {
                return ResourceManager.GetString("Calc_WholeHandicapDesc", resourceCulture) ?? "Calc_WholeHandicapDesc";
            }
        }
        
        public static string Calc_WholeHandicapTitle {
            get {
                return ResourceManager.GetString("Calc_WholeHandicapTitle", resourceCulture) ?? "Calc_WholeHandicapTitle";
            }
        }
        
        public static string Calc_WhyUseCalcDesc {
            get {
                return ResourceManager.GetString("Calc_WhyUseCalcDesc", resourceCulture) ?? "Calc_WhyUseCalcDesc";
            }
        }
        
        public static string Calc_WhyUseCalcTitle {
            get {
                return ResourceManager.GetString("Calc_WhyUseCalcTitle", resourceCulture) ?? "Calc_WhyUseCalcTitle";
            }
        }
        
        public static string Calc_WinProbability {
            get {
                return ResourceManager.GetString("Calc_WinProbability", resourceCulture) ?? "Calc_WinProbability";
            }
        }
        
        public static string Calc_Won {
            get {
                return ResourceManager.GetString("Calc_Won", resourceCulture) ?? "Calc_Won";
            }
        }
        
        public static string Calc_WonPercent {
            get {
                return ResourceManager.GetString("Calc_WonPercent", resourceCulture) ?? "Calc_WonPercent";
            }
        }
        
        public static string Calc_X2DrawOrAway {
            get {
                return ResourceManager.GetString("Calc_X2DrawOrAway", resourceCulture) ?? "Calc_X2DrawOrAway";
            }
        }
        
        public static string Calc_YieldClamped {
            get {
                return ResourceManager.GetString("Calc_YieldClamped", resourceCulture) ?? "Calc_YieldClamped";
            }
        }
        
        public static string Calc_YieldGte {
            get {
                return ResourceManager.GetString("Calc_YieldGte", resourceCulture) ?? "Calc_YieldGte";
            }
        }
        
        public static string Calc_YieldPercent {
            get {
                return ResourceManager.GetString("Calc_YieldPercent", resourceCulture) ?? "Calc_YieldPercent";
            }
        }
        
        public static string Calc_YourBettingResults {
            get {
                return ResourceManager.GetString("Calc_YourBettingResults", resourceCulture) ?? "Calc_YourBettingResults";
            }
        }
        
        public static string Calc_YourSelection {
            get {
                return ResourceManager.GetString("Calc_YourSelection", resourceCulture) ?? "Calc_YourSelection";
            }
        }
        
        public static string Calc_YourTotalBalance {
            get {
                return ResourceManager.GetString("Calc_YourTotalBalance", resourceCulture) ?? "Calc_YourTotalBalance";
            }
        }
        
        public static string Calc_ZScoreFormula {
            get {
                return ResourceManager.GetString("Calc_ZScoreFormula", resourceCulture) ?? "Calc_ZScoreFormula";
            }
        }
        
        /// <summary>
        /// Common_Cancel, Common_Error and Common_Save are the first keys after the Calc_ block.
        /// They use the same manager and culture, so a change to resourceCulture affects them
        /// together with every Calc_ key.
        /// </summary>
        public static string Common_Cancel {
            get {
                return ResourceManager.GetString("Common_Cancel", resourceCulture) ?? "Common_Cancel";
            }
        }
        
        public static string Common_Error {
            get {
                return ResourceManager.GetString("Common_Error", resourceCulture) ?? "Common_Error";
            }
        }
        
        public static string Common_Save {
            get {
                return ResourceManager.GetString("Common_Save", resourceCulture) ?? "Common_Save";
            }
        }
        
        /// <summary>
        /// Like every other getter, this one reflects resourceCulture at the moment of the read.
        /// Reading it right after resourceCulture is changed yields the entry for the new culture,
        /// if one exists there.
        /// </summary>
        public static string Lang_ChangedMessage {
            get {
                return ResourceManager.GetString("Lang_ChangedMessage", resourceCulture) ?? "Lang_ChangedMessage";
            }
        }
        
        /// <summary>
        /// The Menu_ keys return plain strings. Any copy a caller keeps does not follow later
        /// culture changes unless the caller reads the property again.
        /// </summary>
        public static string Menu_About {
            get {
                return ResourceManager.GetString("Menu_About", resourceCulture) ?? "Menu_About";
            }
        }
        
        public static string Menu_DarkTheme {
            get {
                return ResourceManager.GetString("Menu_DarkTheme", resourceCulture) ?? "Menu_DarkTheme";
            }
        }
        
        public static string Menu_Exit {
            get {
                return ResourceManager.GetString("Menu_Exit", resourceCulture) ?? "Menu_Exit";
            }
        }
        
        public static string Menu_File {
            get {
                return ResourceManager.GetString("Menu_File", resourceCulture) ?? "Menu_File";
            }
        }
        
        public static string Menu_Help {
            get {
                return ResourceManager.GetString("Menu_Help", resourceCulture) ?? "Menu_Help";
            }
        }
        
        public static string Menu_Language {
            get {
                return ResourceManager.GetString("Menu_Language", resourceCulture) ?? "Menu_Language";
            }
        }
        
        public static string Menu_OpenDataFolder {
            get {
                return ResourceManager.GetString("Menu_OpenDataFolder", resourceCulture) ?? "Menu_OpenDataFolder";
            }
        }
        
        public static string Menu_UpdateAvailable {
            get {
                return ResourceManager.GetString("Menu_UpdateAvailable", resourceCulture) ?? "Menu_UpdateAvailable";
            }
        }
        
        public static string Menu_View {
            get {
                return ResourceManager.GetString("Menu_View", resourceCulture) ?? "Menu_View";
            }
        }
        
        /// <summary>
        /// If the satellite assembly for the chosen culture holds none of the Preferences_ keys,
        /// each read falls through to the neutral entry without error.
        /// </summary>
        public static string Preferences_CommissionLabel {
            get {
                return ResourceManager.GetString("Preferences_CommissionLabel", resourceCulture) ?? "Preferences_CommissionLabel";
            }
        }
        
        public static string Preferences_CommissionTitle {
            get {
                return ResourceManager.GetString("Preferences_CommissionTitle", resourceCulture) ?? "Preferences_CommissionTitle";
            }
        }
        
        public static string Preferences_TabCommission {
            get {
                return ResourceManager.GetString("Preferences_TabCommission", resourceCulture) ?? "Preferences_TabCommission";
            }
        }
        
        /// <summary>
        /// This is the last property. Adding a key means adding a matching entry to the neutral
        /// resources as well, or the new getter shows its key text in every culture.
        /// </summary>
        public static string Web_TryDallevik {
            get {
                return ResourceManager.GetString("Web_TryDallevik", resourceCulture) ?? "Web_TryDallevik";
            }
        }
    }
}
