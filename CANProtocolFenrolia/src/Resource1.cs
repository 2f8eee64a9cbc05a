/*
 * Gives the rest of the program typed, static access to the images and text stored in the embedded
 * resource set named CANProtocolFenrolia.Resource1. Every property goes through one shared
 * ResourceManager, which is created on first use and then reused. Each lookup is passed the shared
 * resourceCulture. Image properties fetch an object and cast it to Bitmap, while text properties
 * fetch a string directly. Setting Culture before reading a property chooses which localized
 * variant comes back; no other call order is required, because the first property read creates the
 * manager.
 */
namespace CANProtocolFenrolia {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1 {
        
        /// <summary>
        /// Cached manager shared by every property. It is null until the ResourceManager property
        /// is first read, and nothing in this class resets it afterward, so one instance serves all
        /// later lookups.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetObject and GetString call. It stays null unless Culture is
        /// set, and a null culture makes ResourceManager use the calling thread's CurrentUICulture,
        /// so threads with different UI cultures can receive different languages.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every other member is static and none reads instance state, so the class is used without
        /// creating an instance. The attribute silences the analyzer warning about this constructor
        /// never being called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource1() {
        }
        
        /// <summary>
        /// Lazily built manager used by all resource properties. The first read constructs it and
        /// later reads return the cached object, so every lookup shares the resource sets the
        /// manager has already loaded per culture.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals compares against null without invoking any overloaded equality
                // operator, so this is a plain reference test.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the namespace-qualified name of the embedded
                    // .resources file in this type's assembly, and the manager also searches
                    // culture-named satellite assemblies for it. A mismatch does not fail here; it
                    // surfaces as MissingManifestResourceException on the first lookup that finds
                    // no resource set at all.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CANProtocolFenrolia.Resource1", typeof(Resource1).Assembly);
                    // Storing into the field makes the null test above fail on later reads, so the
                    // manager is built once and reused.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Overrides the culture for every property below. For example, if it is set to a culture
        /// whose satellite resources lack a key, the lookup falls back through the parent culture
        /// to the neutral resources in the main assembly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns the stored override, which is null until a caller sets it. A null value does
            // not make lookups fail; it only means they follow CurrentUICulture.
            get {
                return resourceCulture;
            }
            // The new value affects only lookups made afterward. Images and strings already
            // returned to callers keep the culture they were read with.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each Bitmap property reads the object stored under a key spelled exactly like the
        /// property name. Keys are matched case-sensitively by default, so renaming a property
        /// without renaming the resource entry breaks the pairing.
        /// </summary>
        internal static System.Drawing.Bitmap add16 {
            get {
                // GetObject walks the culture fallback chain. It returns null when no culture in
                // that chain contains the key, and it throws MissingManifestResourceException when
                // no resource set can be found at all.
                object obj = ResourceManager.GetObject("add16", resourceCulture);
                // A null object casts to a null Bitmap, so callers receive null for a missing
                // image. An entry of another type would throw InvalidCastException here instead.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This uses the same lookup as add16 with a different key. The image is fetched and cast
        /// on every read rather than being stored in a field of this class.
        /// </summary>
        internal static System.Drawing.Bitmap add24 {
            get {
                object obj = ResourceManager.GetObject("add24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddMsg {
            get {
                object obj = ResourceManager.GetObject("AddMsg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddSingle {
            get {
                object obj = ResourceManager.GetObject("AddSingle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AddStatus {
            get {
                object obj = ResourceManager.GetObject("AddStatus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Copy16 {
            get {
                object obj = ResourceManager.GetObject("Copy16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Copy24 {
            get {
                object obj = ResourceManager.GetObject("Copy24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cut16 {
            get {
                object obj = ResourceManager.GetObject("Cut16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Cut32 {
            get {
                object obj = ResourceManager.GetObject("Cut32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// As with every image property, nothing in this class disposes the returned Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete16 {
            get {
                object obj = ResourceManager.GetObject("delete16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap delete24 {
            get {
                object obj = ResourceManager.GetObject("delete24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This key starts lowercase while several neighbors start uppercase. The lookup uses the
        /// key exactly as written, so the stored entry must use the same casing.
        /// </summary>
        internal static System.Drawing.Bitmap iHelp16 {
            get {
                object obj = ResourceManager.GetObject("iHelp16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap iHelp32 {
            get {
                object obj = ResourceManager.GetObject("iHelp32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap message16 {
            get {
                object obj = ResourceManager.GetObject("message16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap New16 {
            get {
                object obj = ResourceManager.GetObject("New16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap New24 {
            get {
                object obj = ResourceManager.GetObject("New24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Open16 {
            get {
                object obj = ResourceManager.GetObject("Open16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Open24 {
            get {
                object obj = ResourceManager.GetObject("Open24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Paste16 {
            get {
                object obj = ResourceManager.GetObject("Paste16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Paste24 {
            get {
                object obj = ResourceManager.GetObject("Paste24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// protocol and protocol16 are distinct keys. A lookup for one never falls back to the
        /// other, because fallback moves only across cultures, not across names.
        /// </summary>
        internal static System.Drawing.Bitmap protocol {
            get {
                object obj = ResourceManager.GetObject("protocol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap protocol16 {
            get {
                object obj = ResourceManager.GetObject("protocol16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Save16, Save24, SaveAs16 and SaveAs24 are four independent keys, and each getter
        /// resolves only its own entry.
        /// </summary>
        internal static System.Drawing.Bitmap Save16 {
            get {
                object obj = ResourceManager.GetObject("Save16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Save24 {
            get {
                object obj = ResourceManager.GetObject("Save24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAs16 {
            get {
                object obj = ResourceManager.GetObject("SaveAs16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SaveAs24 {
            get {
                object obj = ResourceManager.GetObject("SaveAs24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap single16 {
            get {
                object obj = ResourceManager.GetObject("single16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// String properties call GetString, which needs no cast. It returns null for a key absent
        /// from every culture in the fallback chain, and it throws InvalidOperationException if the
        /// entry under the key is not a string.
        /// </summary>
        internal static string str_alreadyexistandagain {
            get {
                return ResourceManager.GetString("str_alreadyexistandagain", resourceCulture);
            }
        }
        
        internal static string str_cannotnullandagain {
            get {
                return ResourceManager.GetString("str_cannotnullandagain", resourceCulture);
            }
        }
        
        internal static string str_cannotopenfilely {
            get {
                return ResourceManager.GetString("str_cannotopenfilely", resourceCulture);
            }
        }
        
        internal static string str_errorinformation {
            get {
                return ResourceManager.GetString("str_errorinformation", resourceCulture);
            }
        }
        
        internal static string str_errortip {
            get {
                return ResourceManager.GetString("str_errortip", resourceCulture);
            }
        }
        
        internal static string str_filely {
            get {
                return ResourceManager.GetString("str_filely", resourceCulture);
            }
        }
        
        internal static string str_form1title1 {
            get {
                return ResourceManager.GetString("str_form1title1", resourceCulture);
            }
        }
        
        internal static string str_form1title2 {
            get {
                return ResourceManager.GetString("str_form1title2", resourceCulture);
            }
        }
        
        internal static string str_message {
            get {
                return ResourceManager.GetString("str_message", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing here formats or validates the text. It is returned exactly as stored under the
        /// key for the chosen culture.
        /// </summary>
        internal static string str_nameerorandfmt {
            get {
                return ResourceManager.GetString("str_nameerorandfmt", resourceCulture);
            }
        }
        
        internal static string str_notexist {
            get {
                return ResourceManager.GetString("str_notexist", resourceCulture);
            }
        }
        
        internal static string str_openfileerror {
            get {
                return ResourceManager.GetString("str_openfileerror", resourceCulture);
            }
        }
        
        internal static string str_rychangetosave {
            get {
                return ResourceManager.GetString("str_rychangetosave", resourceCulture);
            }
        }
        
        internal static string str_ryerrorfmtordamage {
            get {
                return ResourceManager.GetString("str_ryerrorfmtordamage", resourceCulture);
            }
        }
        
        internal static string str_selectpathtoopen {
            get {
                return ResourceManager.GetString("str_selectpathtoopen", resourceCulture);
            }
        }
        
        internal static string str_selfdefprotocolmanual {
            get {
                return ResourceManager.GetString("str_selfdefprotocolmanual", resourceCulture);
            }
        }
        
        internal static string str_slectpathtosave {
            get {
                return ResourceManager.GetString("str_slectpathtosave", resourceCulture);
            }
        }
        
        internal static string str_statusvalue {
            get {
                return ResourceManager.GetString("str_statusvalue", resourceCulture);
            }
        }
        
        internal static string str_tooltip {
            get {
                return ResourceManager.GetString("str_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The str1_ through str6_ groups use the same lookup as the str_ group. The prefix is part
        /// of the key string and must match the stored name exactly.
        /// </summary>
        internal static string str1_curmsgoveriscontinuecute {
            get {
                return ResourceManager.GetString("str1_curmsgoveriscontinuecute", resourceCulture);
            }
        }
        
        internal static string str1_currentmsgoverandcontinuesave {
            get {
                return ResourceManager.GetString("str1_currentmsgoverandcontinuesave", resourceCulture);
            }
        }
        
        internal static string str1_datzeroifcontinuecut {
            get {
                return ResourceManager.GetString("str1_datzeroifcontinuecut", resourceCulture);
            }
        }
        
        internal static string str1_flagcntnullagain {
            get {
                return ResourceManager.GetString("str1_flagcntnullagain", resourceCulture);
            }
        }
        
        internal static string str1_flagnameerrorandformat {
            get {
                return ResourceManager.GetString("str1_flagnameerrorandformat", resourceCulture);
            }
        }
        
        internal static string str1_flagnameexistandagain {
            get {
                return ResourceManager.GetString("str1_flagnameexistandagain", resourceCulture);
            }
        }
        
        internal static string str1_istoapply {
            get {
                return ResourceManager.GetString("str1_istoapply", resourceCulture);
            }
        }
        
        internal static string str1_optooltip {
            get {
                return ResourceManager.GetString("str1_optooltip", resourceCulture);
            }
        }
        
        internal static string str1_rmframenexistdfiscontinuesave {
            get {
                return ResourceManager.GetString("str1_rmframenexistdfiscontinuesave", resourceCulture);
            }
        }
        
        internal static string str1_signalerrorandformat {
            get {
                return ResourceManager.GetString("str1_signalerrorandformat", resourceCulture);
            }
        }
        
        internal static string str1_signalexistandagain {
            get {
                return ResourceManager.GetString("str1_signalexistandagain", resourceCulture);
            }
        }
        
        internal static string str1_signalnullandagain {
            get {
                return ResourceManager.GetString("str1_signalnullandagain", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit after str is part of the key, so str2_signalmaxlminagain and a similarly named
        /// str1_ entry would be unrelated resources.
        /// </summary>
        internal static string str2_signalmaxlminagain {
            get {
                return ResourceManager.GetString("str2_signalmaxlminagain", resourceCulture);
            }
        }
        
        internal static string str3_curvalueexsitagain {
            get {
                return ResourceManager.GetString("str3_curvalueexsitagain", resourceCulture);
            }
        }
        
        internal static string str3_descnullandagain {
            get {
                return ResourceManager.GetString("str3_descnullandagain", resourceCulture);
            }
        }
        
        internal static string str3_ofdescp {
            get {
                return ResourceManager.GetString("str3_ofdescp", resourceCulture);
            }
        }
        
        internal static string str3_value0x {
            get {
                return ResourceManager.GetString("str3_value0x", resourceCulture);
            }
        }
        
        internal static string str4_statusname {
            get {
                return ResourceManager.GetString("str4_statusname", resourceCulture);
            }
        }
        
        internal static string str5_prgerror {
            get {
                return ResourceManager.GetString("str5_prgerror", resourceCulture);
            }
        }
        
        internal static string str5_prgerrorandfail {
            get {
                return ResourceManager.GetString("str5_prgerrorandfail", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read repeats the lookup, so changing Culture between two reads of the same property
        /// can return text in two different languages.
        /// </summary>
        internal static string str6_dataframe {
            get {
                return ResourceManager.GetString("str6_dataframe", resourceCulture);
            }
        }
        
        internal static string str6_extendframe {
            get {
                return ResourceManager.GetString("str6_extendframe", resourceCulture);
            }
        }
        
        internal static string str6_framedata {
            get {
                return ResourceManager.GetString("str6_framedata", resourceCulture);
            }
        }
        
        internal static string str6_frameID {
            get {
                return ResourceManager.GetString("str6_frameID", resourceCulture);
            }
        }
        
        internal static string str6_highbitinfront {
            get {
                return ResourceManager.GetString("str6_highbitinfront", resourceCulture);
            }
        }
        
        internal static string str6_lowbitinfront {
            get {
                return ResourceManager.GetString("str6_lowbitinfront", resourceCulture);
            }
        }
        
        internal static string str6_remoteframe {
            get {
                return ResourceManager.GetString("str6_remoteframe", resourceCulture);
            }
        }
        
        internal static string str6_segendoveragain {
            get {
                return ResourceManager.GetString("str6_segendoveragain", resourceCulture);
            }
        }
        
        internal static string str6_signalendoveragain {
            get {
                return ResourceManager.GetString("str6_signalendoveragain", resourceCulture);
            }
        }
        
        internal static string str6_signaliniposlzeroagain {
            get {
                return ResourceManager.GetString("str6_signaliniposlzeroagain", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is used exactly as spelled in this string, and a stored entry named any other
        /// way makes this property return null.
        /// </summary>
        internal static string str6_stadardframe {
            get {
                return ResourceManager.GetString("str6_stadardframe", resourceCulture);
            }
        }
        
        internal static string str6_syinitialstbit {
            get {
                return ResourceManager.GetString("str6_syinitialstbit", resourceCulture);
            }
        }
        
        internal static string str6_sysegmentwidth {
            get {
                return ResourceManager.GetString("str6_sysegmentwidth", resourceCulture);
            }
        }
        
        internal static string str6_sysignalwidth {
            get {
                return ResourceManager.GetString("str6_sysignalwidth", resourceCulture);
            }
        }
        
        internal static string str6_total {
            get {
                return ResourceManager.GetString("str6_total", resourceCulture);
            }
        }
        
        /// <summary>
        /// Image lookups resume here after the string properties. TreeNode follows the same
        /// GetObject-then-cast pattern and yields null when the key is missing.
        /// </summary>
        internal static System.Drawing.Bitmap TreeNode {
            get {
                object obj = ResourceManager.GetObject("TreeNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// valuteType16 is the key as spelled. A stored entry with different spelling or casing
        /// would make this property return null rather than throw, unless no resource set exists
        /// for any culture.
        /// </summary>
        internal static System.Drawing.Bitmap valuteType16 {
            get {
                object obj = ResourceManager.GetObject("valuteType16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
