/*
 * Supplies 265 parameterless static accessors, each returning one string looked up through
 * ResourceManager.GetString, with the entry name produced by a member of Strings.EmbeddedStrings
 * and the culture read from cultureOverride. The alias on this line makes Strings.EmbeddedStrings
 * resolve to Manipulation.EmbeddedStrings, so every key used below comes from that one type. The
 * first 18 accessors are declared in the nested class Ξ and the other 247 directly on Resources,
 * so callers name them as Resources.Ξ.Name or Resources.Name. None of them keeps or writes state:
 * every call computes its key anew, reads cultureOverride anew and hands back whatever GetString
 * returns.
 */
using Strings = Manipulation;

namespace telvoVia.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {


        internal partial class Ξ {

            /// <summary>
            /// Opens the group of 18 accessors inside the nested class Ξ. Code in a nested class
            /// can use the static members of its enclosing class by simple name, so ResourceManager
            /// and cultureOverride resolve here whether they are declared on Ξ or on Resources.
            /// Placing these methods in a type not nested in Resources would leave both names
            /// unresolved unless they were qualified. Outside Ξ this method is written
            /// Resources.Ξ.GetResourceString0014().
            /// </summary>
            static internal string GetResourceString0014() {
                // C# evaluates call arguments left to right, so eun() runs and its result is cast
                // before cultureOverride is read, and GetString is entered only after both are
                // ready. If eun() throws, no lookup happens and the exception passes straight to
                // the caller, since nothing here catches it.
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eun())), cultureOverride);
            }

            /// <summary>
            /// The (string) cast lets a null result through as null and throws InvalidCastException
            /// if the EmbeddedStrings member returns an object that is not a string. It has no
            /// run-time effect when that member is already declared to return string. The same
            /// holds for every accessor below, since all use the identical cast.
            /// </summary>
            static internal string GetResourceString0024() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eum())), cultureOverride);
            }

            /// <summary>
            /// Nothing is cached in the accessor itself: a second call to GetResourceString0034
            /// runs eul() again and performs a second GetString, so any reuse of looked-up values
            /// happens inside ResourceManager, if at all. A caller that reads the same text many
            /// times in a loop can keep the returned string in a local, as long as cultureOverride
            /// does not change meanwhile.
            /// </summary>
            static internal string GetResourceString0034() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eul())), cultureOverride);
            }

            /// <summary>
            /// cultureOverride is evaluated at call time, not captured once. All 265 accessors read
            /// the same cultureOverride, so one assignment to it changes the culture of every later
            /// lookup. For example, calling GetResourceString0044, changing cultureOverride, then
            /// calling GetResourceString0044 again asks for the same key under two cultures and may
            /// return two different strings.
            /// </summary>
            static internal string GetResourceString0044() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.euk())), cultureOverride);
            }

            /// <summary>
            /// The value from GetString is returned as is, with no trim, default or null check, so
            /// a missing entry reaches the caller as whatever GetString gives for it. Callers that
            /// need a non-null string must supply their own fallback.
            /// </summary>
            static internal string GetResourceString0054() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.euj())), cultureOverride);
            }

            /// <summary>
            /// If ResourceManager is the framework's System.Resources.ResourceManager, several
            /// cases follow. GetString uses the current UI culture when cultureOverride is null,
            /// and falls back through parent cultures to the neutral resources when the chosen
            /// culture lacks the entry. It returns null when the name is found nowhere, and throws
            /// ArgumentNullException when the key itself is null.
            /// </summary>
            static internal string GetResourceString0064() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eui())), cultureOverride);
            }

            /// <summary>
            /// The digits in the method name take no part in the lookup. The entry read is fixed
            /// only by which EmbeddedStrings member is called, so renaming this method leaves its
            /// result unchanged. Replacing euh() with another member makes it read a different
            /// entry for every caller.
            /// </summary>
            static internal string GetResourceString0074() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.euh())), cultureOverride);
            }

            /// <summary>
            /// eug() takes no arguments, so the key can depend only on state held by
            /// EmbeddedStrings. Two consecutive calls to GetResourceString0084 therefore request
            /// the same entry unless that state or cultureOverride changes in between.
            /// </summary>
            static internal string GetResourceString0084() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eug())), cultureOverride);
            }

            /// <summary>
            /// Each accessor calls a different EmbeddedStrings member, stepping back by one in the
            /// sequence from eun() at the top to ekj() at the bottom; euf() here sits between eug()
            /// above and eue() below. Whether the keys those members return are distinct is decided
            /// by EmbeddedStrings, not here.
            /// </summary>
            static internal string GetResourceString0094() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.euf())), cultureOverride);
            }

            /// <summary>
            /// Any exception from GetString, for example one raised when no resource set can be
            /// found, is not caught and propagates to the caller of GetResourceString0104. The
            /// accessor has no partial result to return in that case.
            /// </summary>
            static internal string GetResourceString0104() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eue())), cultureOverride);
            }

            /// <summary>
            /// Being static, GetResourceString0114 needs no instance of Ξ or Resources and can be
            /// called from anywhere in the assembly. Its result depends only on EmbeddedStrings,
            /// cultureOverride and the resources behind ResourceManager at the moment of the call.
            /// </summary>
            static internal string GetResourceString0114() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eud())), cultureOverride);
            }

            /// <summary>
            /// The accessor has no parameters, so a caller cannot pick a culture for a single
            /// lookup. The only way to change which translation comes back is through
            /// cultureOverride, and that change applies to every accessor at once.
            /// </summary>
            static internal string GetResourceString0124() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.euc())), cultureOverride);
            }

            /// <summary>
            /// static internal means the same as internal static. These accessors are visible to
            /// code in the same assembly and to assemblies granted access through
            /// InternalsVisibleTo, and to no other caller.
            /// </summary>
            static internal string GetResourceString0134() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eub())), cultureOverride);
            }

            /// <summary>
            /// None of the accessors writes to any field, so they can be called in any order and
            /// any number of times without one affecting another. Calling GetResourceString0144
            /// before or after GetResourceString0134 gives the same results for both.
            /// </summary>
            static internal string GetResourceString0144() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eua())), cultureOverride);
            }

            /// <summary>
            /// The key sequence wraps at the last letter here: the accessor above uses eua() and
            /// this one uses etz(), the next member in the same backward order. The pairing of
            /// accessors to members stays one to one across the wrap.
            /// </summary>
            static internal string GetResourceString0154() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etz())), cultureOverride);
            }

            /// <summary>
            /// A parameterless static method returning string matches Func&lt;string&gt;, so
            /// GetResourceString0164 can be stored as a delegate. The lookup then happens each time
            /// the delegate is invoked, using the cultureOverride value current at that invocation,
            /// not at the time the delegate was created.
            /// </summary>
            static internal string GetResourceString0164() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ety())), cultureOverride);
            }

            /// <summary>
            /// With the framework ResourceManager and cultureOverride left null, the current UI
            /// culture belongs to the calling thread. Two threads calling GetResourceString0174 at
            /// once can therefore receive different translations of the same entry.
            /// </summary>
            static internal string GetResourceString0174() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etx())), cultureOverride);
            }

            /// <summary>
            /// Last of the 18 accessors inside Ξ. The brace after it closes Ξ, so the methods that
            /// follow are members of Resources itself and are written without the Ξ qualifier.
            /// </summary>
            static internal string GetResourceString0184() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etw())), cultureOverride);
            }
        }

            /// <summary>
            /// First accessor declared directly on Resources, reached as
            /// Resources.GetResourceString0194(). It repeats the pattern used inside Ξ, with
            /// ResourceManager and cultureOverride resolved from the scope of Resources, so this
            /// group works without any reference to Ξ.
            /// </summary>
            static internal string GetResourceString0194() {
                // Traced: the call runs etv(), casts the result to string, reads cultureOverride
                // and passes both to GetString. If etv() returned null, the cast would keep it
                // null and GetString would receive a null name. Under the framework
                // ResourceManager that ends in ArgumentNullException reaching this accessor's
                // caller.
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etv())), cultureOverride);
            }

            static internal string GetResourceString0204() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etu())), cultureOverride);
            }

            static internal string GetResourceString0214() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ett())), cultureOverride);
            }

            static internal string GetResourceString0224() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ets())), cultureOverride);
            }

            static internal string GetResourceString0234() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etr())), cultureOverride);
            }

            static internal string GetResourceString0244() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etq())), cultureOverride);
            }

            static internal string GetResourceString0254() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etp())), cultureOverride);
            }

            static internal string GetResourceString0264() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eto())), cultureOverride);
            }

            static internal string GetResourceString0274() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etn())), cultureOverride);
            }

            static internal string GetResourceString0284() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etm())), cultureOverride);
            }

            static internal string GetResourceString0294() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etl())), cultureOverride);
            }

            /// <summary>
            /// Accessor suffixes grow by 10 starting from 0014, so an accessor's position is
            /// (suffix − 14) / 10 + 1. Here (304 − 14) / 10 + 1 = 30, making this the 30th accessor
            /// and the 12th on Resources after the 18 in Ξ. The suffix is still only a name and
            /// does not affect which entry etk() selects.
            /// </summary>
            static internal string GetResourceString0304() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etk())), cultureOverride);
            }

            static internal string GetResourceString0314() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etj())), cultureOverride);
            }

            static internal string GetResourceString0324() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eti())), cultureOverride);
            }

            static internal string GetResourceString0334() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eth())), cultureOverride);
            }

            static internal string GetResourceString0344() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etg())), cultureOverride);
            }

            static internal string GetResourceString0354() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etf())), cultureOverride);
            }

            static internal string GetResourceString0364() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ete())), cultureOverride);
            }

            static internal string GetResourceString0374() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etd())), cultureOverride);
            }

            static internal string GetResourceString0384() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etc())), cultureOverride);
            }

            static internal string GetResourceString0394() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.etb())), cultureOverride);
            }

            /// <summary>
            /// Strings in Strings.EmbeddedStrings is the alias declared at the top, so eta() and
            /// every other key member are looked up on Manipulation.EmbeddedStrings. If
            /// EmbeddedStrings moves to another namespace, only that alias needs to change for all
            /// accessors to keep compiling.
            /// </summary>
            static internal string GetResourceString0404() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eta())), cultureOverride);
            }

            static internal string GetResourceString0414() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esz())), cultureOverride);
            }

            static internal string GetResourceString0424() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esy())), cultureOverride);
            }

            static internal string GetResourceString0434() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esx())), cultureOverride);
            }

            static internal string GetResourceString0444() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esw())), cultureOverride);
            }

            static internal string GetResourceString0454() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esv())), cultureOverride);
            }

            static internal string GetResourceString0464() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esu())), cultureOverride);
            }

            static internal string GetResourceString0474() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.est())), cultureOverride);
            }

            static internal string GetResourceString0484() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ess())), cultureOverride);
            }

            static internal string GetResourceString0494() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esr())), cultureOverride);
            }

            /// <summary>
            /// Methods on Resources and methods on Ξ behave the same; the split only decides the
            /// qualified name. Moving GetResourceString0504 into Ξ, or the reverse, would leave its
            /// result unchanged but break every caller that names it through the other class.
            /// </summary>
            static internal string GetResourceString0504() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esq())), cultureOverride);
            }

            static internal string GetResourceString0514() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esp())), cultureOverride);
            }

            static internal string GetResourceString0524() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eso())), cultureOverride);
            }

            static internal string GetResourceString0534() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esn())), cultureOverride);
            }

            static internal string GetResourceString0544() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esm())), cultureOverride);
            }

            static internal string GetResourceString0554() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esl())), cultureOverride);
            }

            static internal string GetResourceString0564() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esk())), cultureOverride);
            }

            static internal string GetResourceString0574() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esj())), cultureOverride);
            }

            static internal string GetResourceString0584() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esi())), cultureOverride);
            }

            static internal string GetResourceString0594() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esh())), cultureOverride);
            }

            /// <summary>
            /// If two EmbeddedStrings members happen to return the same name, their accessors
            /// return the same text, because GetString sees only the key and the culture. This
            /// accessor has no way to tell that its key coincides with another's.
            /// </summary>
            static internal string GetResourceString0604() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esg())), cultureOverride);
            }

            static internal string GetResourceString0614() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esf())), cultureOverride);
            }

            static internal string GetResourceString0624() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ese())), cultureOverride);
            }

            static internal string GetResourceString0634() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esd())), cultureOverride);
            }

            static internal string GetResourceString0644() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esc())), cultureOverride);
            }

            static internal string GetResourceString0654() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esb())), cultureOverride);
            }

            static internal string GetResourceString0664() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.esa())), cultureOverride);
            }

            static internal string GetResourceString0674() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erz())), cultureOverride);
            }

            static internal string GetResourceString0684() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ery())), cultureOverride);
            }

            static internal string GetResourceString0694() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erx())), cultureOverride);
            }

            /// <summary>
            /// Under the framework ResourceManager, GetString throws InvalidOperationException when
            /// the entry named by erw() exists but holds a value that is not a string. It throws
            /// MissingManifestResourceException when no usable resource set is found, not even the
            /// neutral one. Neither exception is handled here.
            /// </summary>
            static internal string GetResourceString0704() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erw())), cultureOverride);
            }

            static internal string GetResourceString0714() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erv())), cultureOverride);
            }

            static internal string GetResourceString0724() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eru())), cultureOverride);
            }

            static internal string GetResourceString0734() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ert())), cultureOverride);
            }

            static internal string GetResourceString0744() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ers())), cultureOverride);
            }

            static internal string GetResourceString0754() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.err())), cultureOverride);
            }

            static internal string GetResourceString0764() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erq())), cultureOverride);
            }

            static internal string GetResourceString0774() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erp())), cultureOverride);
            }

            static internal string GetResourceString0784() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ero())), cultureOverride);
            }

            static internal string GetResourceString0794() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ern())), cultureOverride);
            }

            static internal string GetResourceString0804() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erm())), cultureOverride);
            }

            static internal string GetResourceString0814() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erl())), cultureOverride);
            }

            static internal string GetResourceString0824() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erk())), cultureOverride);
            }

            static internal string GetResourceString0834() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erj())), cultureOverride);
            }

            static internal string GetResourceString0844() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eri())), cultureOverride);
            }

            static internal string GetResourceString0854() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erh())), cultureOverride);
            }

            static internal string GetResourceString0864() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erg())), cultureOverride);
            }

            static internal string GetResourceString0874() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erf())), cultureOverride);
            }

            static internal string GetResourceString0884() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ere())), cultureOverride);
            }

            static internal string GetResourceString0894() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erd())), cultureOverride);
            }

            /// <summary>
            /// Suffixes below 1000 carry a leading zero, as 0904 does here. Reflection or any
            /// lookup by method name must use the exact text GetResourceString0904, since
            /// GetResourceString904 is a different name.
            /// </summary>
            static internal string GetResourceString0904() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erc())), cultureOverride);
            }

            static internal string GetResourceString0914() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.erb())), cultureOverride);
            }

            static internal string GetResourceString0924() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.era())), cultureOverride);
            }

            static internal string GetResourceString0934() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqz())), cultureOverride);
            }

            static internal string GetResourceString0944() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqy())), cultureOverride);
            }

            static internal string GetResourceString0954() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqx())), cultureOverride);
            }

            static internal string GetResourceString0964() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqw())), cultureOverride);
            }

            static internal string GetResourceString0974() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqv())), cultureOverride);
            }

            static internal string GetResourceString0984() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.equ())), cultureOverride);
            }

            static internal string GetResourceString0994() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqt())), cultureOverride);
            }

            /// <summary>
            /// This is the 100th accessor, since (1004 − 14) / 10 + 1 = 100. From here on, suffixes
            /// have four significant digits and no leading zero.
            /// </summary>
            static internal string GetResourceString1004() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqs())), cultureOverride);
            }

            static internal string GetResourceString1014() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqr())), cultureOverride);
            }

            static internal string GetResourceString1024() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqq())), cultureOverride);
            }

            static internal string GetResourceString1034() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqp())), cultureOverride);
            }

            static internal string GetResourceString1044() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqo())), cultureOverride);
            }

            static internal string GetResourceString1054() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqn())), cultureOverride);
            }

            static internal string GetResourceString1064() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqm())), cultureOverride);
            }

            static internal string GetResourceString1074() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eql())), cultureOverride);
            }

            static internal string GetResourceString1084() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqk())), cultureOverride);
            }

            static internal string GetResourceString1094() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqj())), cultureOverride);
            }

            /// <summary>
            /// The string is fetched on every call rather than stored. A change to the underlying
            /// resources or to cultureOverride therefore shows up on the next call to
            /// GetResourceString1104, with no reset step needed here.
            /// </summary>
            static internal string GetResourceString1104() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqi())), cultureOverride);
            }

            static internal string GetResourceString1114() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqh())), cultureOverride);
            }

            static internal string GetResourceString1124() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqg())), cultureOverride);
            }

            static internal string GetResourceString1134() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqf())), cultureOverride);
            }

            static internal string GetResourceString1144() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqe())), cultureOverride);
            }

            static internal string GetResourceString1154() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqd())), cultureOverride);
            }

            static internal string GetResourceString1164() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqc())), cultureOverride);
            }

            static internal string GetResourceString1174() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqb())), cultureOverride);
            }

            static internal string GetResourceString1184() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eqa())), cultureOverride);
            }

            static internal string GetResourceString1194() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epz())), cultureOverride);
            }

            static internal string GetResourceString1204() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epy())), cultureOverride);
            }

            static internal string GetResourceString1214() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epx())), cultureOverride);
            }

            static internal string GetResourceString1224() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epw())), cultureOverride);
            }

            static internal string GetResourceString1234() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epv())), cultureOverride);
            }

            static internal string GetResourceString1244() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epu())), cultureOverride);
            }

            static internal string GetResourceString1254() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ept())), cultureOverride);
            }

            static internal string GetResourceString1264() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eps())), cultureOverride);
            }

            static internal string GetResourceString1274() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epr())), cultureOverride);
            }

            static internal string GetResourceString1284() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epq())), cultureOverride);
            }

            static internal string GetResourceString1294() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epp())), cultureOverride);
            }

            /// <summary>
            /// The accessor's only work is the lookup, so each call costs one call to epo() plus
            /// one GetString. Nothing in it grows with the number of accessors.
            /// </summary>
            static internal string GetResourceString1304() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epo())), cultureOverride);
            }

            static internal string GetResourceString1314() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epn())), cultureOverride);
            }

            static internal string GetResourceString1324() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epm())), cultureOverride);
            }

            static internal string GetResourceString1334() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epl())), cultureOverride);
            }

            static internal string GetResourceString1344() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epk())), cultureOverride);
            }

            static internal string GetResourceString1354() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epj())), cultureOverride);
            }

            static internal string GetResourceString1364() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epi())), cultureOverride);
            }

            static internal string GetResourceString1374() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eph())), cultureOverride);
            }

            static internal string GetResourceString1384() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epg())), cultureOverride);
            }

            static internal string GetResourceString1394() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epf())), cultureOverride);
            }

            static internal string GetResourceString1404() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epe())), cultureOverride);
            }

            static internal string GetResourceString1414() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epd())), cultureOverride);
            }

            static internal string GetResourceString1424() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epc())), cultureOverride);
            }

            static internal string GetResourceString1434() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epb())), cultureOverride);
            }

            static internal string GetResourceString1444() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.epa())), cultureOverride);
            }

            static internal string GetResourceString1454() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoz())), cultureOverride);
            }

            static internal string GetResourceString1464() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoy())), cultureOverride);
            }

            static internal string GetResourceString1474() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eox())), cultureOverride);
            }

            static internal string GetResourceString1484() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eow())), cultureOverride);
            }

            static internal string GetResourceString1494() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eov())), cultureOverride);
            }

            static internal string GetResourceString1504() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eou())), cultureOverride);
            }

            static internal string GetResourceString1514() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eot())), cultureOverride);
            }

            static internal string GetResourceString1524() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eos())), cultureOverride);
            }

            static internal string GetResourceString1534() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eor())), cultureOverride);
            }

            static internal string GetResourceString1544() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoq())), cultureOverride);
            }

            static internal string GetResourceString1554() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eop())), cultureOverride);
            }

            static internal string GetResourceString1564() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoo())), cultureOverride);
            }

            static internal string GetResourceString1574() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eon())), cultureOverride);
            }

            static internal string GetResourceString1584() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eom())), cultureOverride);
            }

            static internal string GetResourceString1594() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eol())), cultureOverride);
            }

            static internal string GetResourceString1604() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eok())), cultureOverride);
            }

            static internal string GetResourceString1614() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoj())), cultureOverride);
            }

            static internal string GetResourceString1624() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoi())), cultureOverride);
            }

            static internal string GetResourceString1634() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoh())), cultureOverride);
            }

            static internal string GetResourceString1644() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eog())), cultureOverride);
            }

            static internal string GetResourceString1654() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eof())), cultureOverride);
            }

            static internal string GetResourceString1664() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoe())), cultureOverride);
            }

            static internal string GetResourceString1674() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eod())), cultureOverride);
            }

            static internal string GetResourceString1684() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoc())), cultureOverride);
            }

            static internal string GetResourceString1694() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eob())), cultureOverride);
            }

            /// <summary>
            /// eoa() is followed by enz() in the accessor below, another wrap in the same one-step
            /// backward sequence of key members.
            /// </summary>
            static internal string GetResourceString1704() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eoa())), cultureOverride);
            }

            static internal string GetResourceString1714() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enz())), cultureOverride);
            }

            static internal string GetResourceString1724() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eny())), cultureOverride);
            }

            static internal string GetResourceString1734() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enx())), cultureOverride);
            }

            static internal string GetResourceString1744() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enw())), cultureOverride);
            }

            static internal string GetResourceString1754() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.env())), cultureOverride);
            }

            static internal string GetResourceString1764() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enu())), cultureOverride);
            }

            static internal string GetResourceString1774() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ent())), cultureOverride);
            }

            static internal string GetResourceString1784() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ens())), cultureOverride);
            }

            static internal string GetResourceString1794() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enr())), cultureOverride);
            }

            static internal string GetResourceString1804() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enq())), cultureOverride);
            }

            static internal string GetResourceString1814() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enp())), cultureOverride);
            }

            static internal string GetResourceString1824() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eno())), cultureOverride);
            }

            static internal string GetResourceString1834() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enn())), cultureOverride);
            }

            static internal string GetResourceString1844() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enm())), cultureOverride);
            }

            static internal string GetResourceString1854() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enl())), cultureOverride);
            }

            static internal string GetResourceString1864() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enk())), cultureOverride);
            }

            static internal string GetResourceString1874() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enj())), cultureOverride);
            }

            static internal string GetResourceString1884() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eni())), cultureOverride);
            }

            static internal string GetResourceString1894() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enh())), cultureOverride);
            }

            static internal string GetResourceString1904() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eng())), cultureOverride);
            }

            static internal string GetResourceString1914() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enf())), cultureOverride);
            }

            static internal string GetResourceString1924() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ene())), cultureOverride);
            }

            static internal string GetResourceString1934() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.end())), cultureOverride);
            }

            static internal string GetResourceString1944() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enc())), cultureOverride);
            }

            static internal string GetResourceString1954() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.enb())), cultureOverride);
            }

            static internal string GetResourceString1964() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ena())), cultureOverride);
            }

            static internal string GetResourceString1974() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emz())), cultureOverride);
            }

            static internal string GetResourceString1984() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emy())), cultureOverride);
            }

            static internal string GetResourceString1994() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emx())), cultureOverride);
            }

            static internal string GetResourceString2004() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emw())), cultureOverride);
            }

            static internal string GetResourceString2014() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emv())), cultureOverride);
            }

            static internal string GetResourceString2024() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emu())), cultureOverride);
            }

            static internal string GetResourceString2034() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emt())), cultureOverride);
            }

            static internal string GetResourceString2044() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ems())), cultureOverride);
            }

            static internal string GetResourceString2054() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emr())), cultureOverride);
            }

            static internal string GetResourceString2064() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emq())), cultureOverride);
            }

            static internal string GetResourceString2074() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emp())), cultureOverride);
            }

            static internal string GetResourceString2084() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emo())), cultureOverride);
            }

            static internal string GetResourceString2094() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emn())), cultureOverride);
            }

            static internal string GetResourceString2104() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emm())), cultureOverride);
            }

            static internal string GetResourceString2114() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eml())), cultureOverride);
            }

            static internal string GetResourceString2124() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emk())), cultureOverride);
            }

            static internal string GetResourceString2134() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emj())), cultureOverride);
            }

            static internal string GetResourceString2144() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emi())), cultureOverride);
            }

            static internal string GetResourceString2154() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emh())), cultureOverride);
            }

            static internal string GetResourceString2164() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emg())), cultureOverride);
            }

            static internal string GetResourceString2174() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emf())), cultureOverride);
            }

            static internal string GetResourceString2184() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eme())), cultureOverride);
            }

            static internal string GetResourceString2194() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emd())), cultureOverride);
            }

            static internal string GetResourceString2204() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emc())), cultureOverride);
            }

            static internal string GetResourceString2214() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.emb())), cultureOverride);
            }

            static internal string GetResourceString2224() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ema())), cultureOverride);
            }

            static internal string GetResourceString2234() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elz())), cultureOverride);
            }

            static internal string GetResourceString2244() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ely())), cultureOverride);
            }

            static internal string GetResourceString2254() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elx())), cultureOverride);
            }

            static internal string GetResourceString2264() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elw())), cultureOverride);
            }

            static internal string GetResourceString2274() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elv())), cultureOverride);
            }

            static internal string GetResourceString2284() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elu())), cultureOverride);
            }

            static internal string GetResourceString2294() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elt())), cultureOverride);
            }

            static internal string GetResourceString2304() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.els())), cultureOverride);
            }

            static internal string GetResourceString2314() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elr())), cultureOverride);
            }

            static internal string GetResourceString2324() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elq())), cultureOverride);
            }

            static internal string GetResourceString2334() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elp())), cultureOverride);
            }

            static internal string GetResourceString2344() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elo())), cultureOverride);
            }

            static internal string GetResourceString2354() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eln())), cultureOverride);
            }

            static internal string GetResourceString2364() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elm())), cultureOverride);
            }

            static internal string GetResourceString2374() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ell())), cultureOverride);
            }

            static internal string GetResourceString2384() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elk())), cultureOverride);
            }

            static internal string GetResourceString2394() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elj())), cultureOverride);
            }

            static internal string GetResourceString2404() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eli())), cultureOverride);
            }

            static internal string GetResourceString2414() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elh())), cultureOverride);
            }

            static internal string GetResourceString2424() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elg())), cultureOverride);
            }

            static internal string GetResourceString2434() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elf())), cultureOverride);
            }

            static internal string GetResourceString2444() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ele())), cultureOverride);
            }

            static internal string GetResourceString2454() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eld())), cultureOverride);
            }

            static internal string GetResourceString2464() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elc())), cultureOverride);
            }

            static internal string GetResourceString2474() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.elb())), cultureOverride);
            }

            static internal string GetResourceString2484() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ela())), cultureOverride);
            }

            static internal string GetResourceString2494() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekz())), cultureOverride);
            }

            /// <summary>
            /// This is the 250th accessor, since (2504 − 14) / 10 + 1 = 250.
            /// </summary>
            static internal string GetResourceString2504() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eky())), cultureOverride);
            }

            static internal string GetResourceString2514() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekx())), cultureOverride);
            }

            static internal string GetResourceString2524() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekw())), cultureOverride);
            }

            static internal string GetResourceString2534() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekv())), cultureOverride);
            }

            static internal string GetResourceString2544() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eku())), cultureOverride);
            }

            static internal string GetResourceString2554() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekt())), cultureOverride);
            }

            static internal string GetResourceString2564() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eks())), cultureOverride);
            }

            static internal string GetResourceString2574() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekr())), cultureOverride);
            }

            static internal string GetResourceString2584() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekq())), cultureOverride);
            }

            static internal string GetResourceString2594() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekp())), cultureOverride);
            }

            /// <summary>
            /// This is the 260th accessor and the last whose suffix follows the step of 10 from
            /// 0014: (2604 − 14) / 10 + 1 = 260. The five accessors after it keep the same body,
            /// but their position can no longer be worked out from the name with that formula.
            /// </summary>
            static internal string GetResourceString2604() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.eko())), cultureOverride);
            }

            /// <summary>
            /// This is the 261st accessor; its suffix ends in 3, and the next one rises by 10 to
            /// 2623. Like every suffix it is only part of the name, and the entry still comes from
            /// ekn().
            /// </summary>
            static internal string GetResourceString2613() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekn())), cultureOverride);
            }

            static internal string GetResourceString2623() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekm())), cultureOverride);
            }

            /// <summary>
            /// This is the 263rd accessor. Its three-digit suffix has no leading zero, so its exact
            /// name is GetResourceString263, distinct from GetResourceString2623 above despite the
            /// shared digits.
            /// </summary>
            static internal string GetResourceString263() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekl())), cultureOverride);
            }

            /// <summary>
            /// This is the 264th accessor, reached as Resources.GetResourceString264(). It reads
            /// the entry named by ekk() under the current cultureOverride.
            /// </summary>
            static internal string GetResourceString264() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekk())), cultureOverride);
            }

            /// <summary>
            /// Last of the 265 accessors and the 247th on Resources; ekj() ends the backward run of
            /// key members that began with eun() in Ξ. The braces after it close Resources and then
            /// the namespace.
            /// </summary>
            static internal string GetResourceString265() {
                return ResourceManager.GetString(((string)(Strings.EmbeddedStrings.ekj())), cultureOverride);
            }
    }
}
