#pragma warning disable 1591

using Strings = Manipulation;

namespace telvoVia.Properties {
    
    
    public partial class Resources {
        
        internal partial class Lookup {

            internal static string LocalizedText001() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.giv(), cultureOverride);
            }

            internal static string LocalizedText002() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.giu(), cultureOverride);
            }

            internal static string LocalizedText003() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.git(), cultureOverride);
            }

            internal static string LocalizedText004() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gis(), cultureOverride);
            }

            internal static string LocalizedText005() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gir(), cultureOverride);
            }

            internal static string LocalizedText006() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.giq(), cultureOverride);
            }

            internal static string LocalizedText007() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gip(), cultureOverride);
            }

            internal static string LocalizedText008() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gio(), cultureOverride);
            }

            internal static string LocalizedText009() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gin(), cultureOverride);
            }

            internal static string LocalizedText010() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gim(), cultureOverride);
            }

            internal static string LocalizedText011() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gil(), cultureOverride);
            }

            internal static string LocalizedText012() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gik(), cultureOverride);
            }

            internal static string LocalizedText013() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gij(), cultureOverride);
            }

            internal static string LocalizedText014() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gii(), cultureOverride);
            }

            internal static string LocalizedText015() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gih(), cultureOverride);
            }

            internal static string LocalizedText016() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gig(), cultureOverride);
            }

            internal static string LocalizedText017() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gif(), cultureOverride);
            }

            internal static string LocalizedText018() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gie(), cultureOverride);
            }

            internal static string LocalizedText019() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gid(), cultureOverride);
            }

            internal static string LocalizedText020() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gic(), cultureOverride);
            }

            internal static string LocalizedText021() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gib(), cultureOverride);
            }

            internal static string LocalizedText022() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gia(), cultureOverride);
            }

            internal static string LocalizedText023() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghz(), cultureOverride);
            }

            internal static string LocalizedText024() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghy(), cultureOverride);
            }

            internal static string LocalizedText025() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghx(), cultureOverride);
            }

            internal static string LocalizedText026() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghw(), cultureOverride);
            }

            internal static string LocalizedText027() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghv(), cultureOverride);
            }

            internal static string LocalizedText028() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghu(), cultureOverride);
            }

            internal static string LocalizedText029() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ght(), cultureOverride);
            }

            internal static string LocalizedText030() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghs(), cultureOverride);
            }

            internal static string LocalizedText031() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghr(), cultureOverride);
            }

            internal static string LocalizedText032() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghq(), cultureOverride);
            }

            internal static string LocalizedText033() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghp(), cultureOverride);
            }

            internal static string LocalizedText034() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gho(), cultureOverride);
            }

            internal static string LocalizedText035() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghn(), cultureOverride);
            }

            internal static string LocalizedText036() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghm(), cultureOverride);
            }

            internal static string LocalizedText037() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghl(), cultureOverride);
            }

            internal static string LocalizedText038() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghk(), cultureOverride);
            }

            internal static string LocalizedText039() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghj(), cultureOverride);
            }

            internal static string LocalizedText040() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghi(), cultureOverride);
            }

            internal static string LocalizedText041() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghh(), cultureOverride);
            }

            internal static string LocalizedText042() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghg(), cultureOverride);
            }

            internal static string LocalizedText043() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghf(), cultureOverride);
            }

            internal static string LocalizedText044() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghe(), cultureOverride);
            }

            internal static string LocalizedText045() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghd(), cultureOverride);
            }

            internal static string LocalizedText046() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghc(), cultureOverride);
            }

            internal static string LocalizedText047() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ghb(), cultureOverride);
            }

            internal static string LocalizedText048() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gha(), cultureOverride);
            }

            internal static string LocalizedText049() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggz(), cultureOverride);
            }

            internal static string LocalizedText050() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggy(), cultureOverride);
            }

            internal static string LocalizedText051() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggx(), cultureOverride);
            }

            internal static string LocalizedText052() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggw(), cultureOverride);
            }

            internal static string LocalizedText053() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggv(), cultureOverride);
            }

            internal static string LocalizedText054() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggu(), cultureOverride);
            }

            internal static string LocalizedText055() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggt(), cultureOverride);
            }

            internal static string LocalizedText056() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggs(), cultureOverride);
            }

            internal static string LocalizedText057() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggr(), cultureOverride);
            }

            internal static string LocalizedText058() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggq(), cultureOverride);
            }

            internal static string LocalizedText059() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggp(), cultureOverride);
            }

            internal static string LocalizedText060() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggo(), cultureOverride);
            }

            internal static string LocalizedText061() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggn(), cultureOverride);
            }

            internal static string LocalizedText062() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggm(), cultureOverride);
            }

            internal static string LocalizedText063() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggl(), cultureOverride);
            }

            internal static string LocalizedText064() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggk(), cultureOverride);
            }

            internal static string LocalizedText065() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggj(), cultureOverride);
            }

            internal static string LocalizedText066() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggi(), cultureOverride);
            }

            internal static string LocalizedText067() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggh(), cultureOverride);
            }

            internal static string LocalizedText068() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggg(), cultureOverride);
            }

            internal static string LocalizedText069() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggf(), cultureOverride);
            }

            internal static string LocalizedText070() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gge(), cultureOverride);
            }

            internal static string LocalizedText071() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggd(), cultureOverride);
            }

            internal static string LocalizedText072() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggc(), cultureOverride);
            }

            internal static string LocalizedText073() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ggb(), cultureOverride);
            }

            internal static string LocalizedText074() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gga(), cultureOverride);
            }

            internal static string LocalizedText075() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfz(), cultureOverride);
            }

            internal static string LocalizedText076() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfy(), cultureOverride);
            }

            internal static string LocalizedText077() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfx(), cultureOverride);
            }

            internal static string LocalizedText078() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfw(), cultureOverride);
            }

            internal static string LocalizedText079() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfv(), cultureOverride);
            }

            internal static string LocalizedText080() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfu(), cultureOverride);
            }

            internal static string LocalizedText081() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gft(), cultureOverride);
            }

            internal static string LocalizedText082() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfs(), cultureOverride);
            }

            internal static string LocalizedText083() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfr(), cultureOverride);
            }

            internal static string LocalizedText084() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfq(), cultureOverride);
            }

            internal static string LocalizedText085() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfp(), cultureOverride);
            }

            internal static string LocalizedText086() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfo(), cultureOverride);
            }

            internal static string LocalizedText087() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfn(), cultureOverride);
            }

            internal static string LocalizedText088() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfm(), cultureOverride);
            }

            internal static string LocalizedText089() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfl(), cultureOverride);
            }

            internal static string LocalizedText090() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfk(), cultureOverride);
            }

            internal static string LocalizedText091() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfj(), cultureOverride);
            }

            internal static string LocalizedText092() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfi(), cultureOverride);
            }

            internal static string LocalizedText093() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfh(), cultureOverride);
            }

            internal static string LocalizedText094() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfg(), cultureOverride);
            }

            internal static string LocalizedText095() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gff(), cultureOverride);
            }

            internal static string LocalizedText096() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfe(), cultureOverride);
            }

            internal static string LocalizedText097() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfd(), cultureOverride);
            }

            internal static string LocalizedText098() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfc(), cultureOverride);
            }

            internal static string LocalizedText099() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfb(), cultureOverride);
            }

            internal static string LocalizedText100() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gfa(), cultureOverride);
            }

            internal static string LocalizedText101() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gez(), cultureOverride);
            }

            internal static string LocalizedText102() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gey(), cultureOverride);
            }

            internal static string LocalizedText103() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gex(), cultureOverride);
            }

            internal static string LocalizedText104() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gew(), cultureOverride);
            }

            internal static string LocalizedText105() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gev(), cultureOverride);
            }

            internal static string LocalizedText106() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.geu(), cultureOverride);
            }

            internal static string LocalizedText107() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ges(), cultureOverride);
            }

            internal static string LocalizedText108() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ger(), cultureOverride);
            }

            internal static string LocalizedText109() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.geq(), cultureOverride);
            }

            internal static string LocalizedText110() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gep(), cultureOverride);
            }

            internal static string LocalizedText111() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.geo(), cultureOverride);
            }

            internal static string LocalizedText112() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gen(), cultureOverride);
            }

            internal static string LocalizedText113() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gem(), cultureOverride);
            }

            internal static string LocalizedText114() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gel(), cultureOverride);
            }

            internal static string LocalizedText115() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gek(), cultureOverride);
            }

            internal static string LocalizedText116() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gej(), cultureOverride);
            }

            internal static string LocalizedText117() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gei(), cultureOverride);
            }

            internal static string LocalizedText118() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.geh(), cultureOverride);
            }

            internal static string LocalizedText119() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.geg(), cultureOverride);
            }

            internal static string LocalizedText120() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gef(), cultureOverride);
            }

            internal static string LocalizedText121() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gee(), cultureOverride);
            }

            internal static string LocalizedText122() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.ged(), cultureOverride);
            }

            internal static string LocalizedText123() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gec(), cultureOverride);
            }

            internal static string LocalizedText124() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.geb(), cultureOverride);
            }

            internal static string LocalizedText125() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gea(), cultureOverride);
            }

            internal static string LocalizedText126() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdz(), cultureOverride);
            }

            internal static string LocalizedText127() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdy(), cultureOverride);
            }

            internal static string LocalizedText128() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdx(), cultureOverride);
            }

            internal static string LocalizedText129() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdw(), cultureOverride);
            }

            internal static string LocalizedText130() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdv(), cultureOverride);
            }

            internal static string LocalizedText131() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdu(), cultureOverride);
            }

            internal static string LocalizedText132() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdt(), cultureOverride);
            }

            internal static string LocalizedText133() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gds(), cultureOverride);
            }

            internal static string LocalizedText134() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdr(), cultureOverride);
            }

            internal static string LocalizedText135() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdq(), cultureOverride);
            }

            internal static string LocalizedText136() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdp(), cultureOverride);
            }

            internal static string LocalizedText137() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdo(), cultureOverride);
            }

            internal static string LocalizedText138() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdn(), cultureOverride);
            }

            internal static string LocalizedText139() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdm(), cultureOverride);
            }

            internal static string LocalizedText140() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdl(), cultureOverride);
            }

            internal static string LocalizedText141() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdk(), cultureOverride);
            }

            internal static string LocalizedText142() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdj(), cultureOverride);
            }

            internal static string LocalizedText143() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdi(), cultureOverride);
            }

            internal static string LocalizedText144() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdh(), cultureOverride);
            }

            internal static string LocalizedText145() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdg(), cultureOverride);
            }

            internal static string LocalizedText146() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdf(), cultureOverride);
            }

            internal static string LocalizedText147() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gde(), cultureOverride);
            }

            internal static string LocalizedText148() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdd(), cultureOverride);
            }

            internal static string LocalizedText149() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdc(), cultureOverride);
            }

            internal static string LocalizedText150() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gdb(), cultureOverride);
            }

            internal static string LocalizedText151() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gda(), cultureOverride);
            }

            internal static string LocalizedText152() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcz(), cultureOverride);
            }

            internal static string LocalizedText153() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcy(), cultureOverride);
            }

            internal static string LocalizedText154() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcx(), cultureOverride);
            }

            internal static string LocalizedText155() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcw(), cultureOverride);
            }

            internal static string LocalizedText156() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcv(), cultureOverride);
            }

            internal static string LocalizedText157() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcu(), cultureOverride);
            }

            internal static string LocalizedText158() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gct(), cultureOverride);
            }

            internal static string LocalizedText159() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcs(), cultureOverride);
            }

            internal static string LocalizedText160() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcr(), cultureOverride);
            }

            internal static string LocalizedText161() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcq(), cultureOverride);
            }

            internal static string LocalizedText162() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcp(), cultureOverride);
            }

            internal static string LocalizedText163() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gco(), cultureOverride);
            }

            internal static string LocalizedText164() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcn(), cultureOverride);
            }

            internal static string LocalizedText165() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcm(), cultureOverride);
            }

            internal static string LocalizedText166() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcl(), cultureOverride);
            }

            internal static string LocalizedText167() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gck(), cultureOverride);
            }

            internal static string LocalizedText168() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcj(), cultureOverride);
            }

            internal static string LocalizedText169() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gci(), cultureOverride);
            }

            internal static string LocalizedText170() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gch(), cultureOverride);
            }

            internal static string LocalizedText171() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcg(), cultureOverride);
            }

            internal static string LocalizedText172() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcf(), cultureOverride);
            }

            internal static string LocalizedText173() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gce(), cultureOverride);
            }

            internal static string LocalizedText174() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcd(), cultureOverride);
            }

            internal static string LocalizedText175() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcc(), cultureOverride);
            }

            internal static string LocalizedText176() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gcb(), cultureOverride);
            }

            internal static string LocalizedText177() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gca(), cultureOverride);
            }

            internal static string LocalizedText178() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbz(), cultureOverride);
            }

            internal static string LocalizedText179() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gby(), cultureOverride);
            }

            internal static string LocalizedText180() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbx(), cultureOverride);
            }

            internal static string LocalizedText181() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbw(), cultureOverride);
            }

            internal static string LocalizedText182() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbv(), cultureOverride);
            }

            internal static string LocalizedText183() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbu(), cultureOverride);
            }

            internal static string LocalizedText184() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbt(), cultureOverride);
            }

            internal static string LocalizedText185() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbs(), cultureOverride);
            }

            internal static string LocalizedText186() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbr(), cultureOverride);
            }

            internal static string LocalizedText187() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbq(), cultureOverride);
            }

            internal static string LocalizedText188() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbp(), cultureOverride);
            }

            internal static string LocalizedText189() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbo(), cultureOverride);
            }

            internal static string LocalizedText190() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbn(), cultureOverride);
            }

            internal static string LocalizedText191() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbm(), cultureOverride);
            }

            internal static string LocalizedText192() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbl(), cultureOverride);
            }

            internal static string LocalizedText193() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbk(), cultureOverride);
            }

            internal static string LocalizedText194() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbj(), cultureOverride);
            }

            internal static string LocalizedText195() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbi(), cultureOverride);
            }

            internal static string LocalizedText196() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbh(), cultureOverride);
            }

            internal static string LocalizedText197() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbg(), cultureOverride);
            }

            internal static string LocalizedText198() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbf(), cultureOverride);
            }

            internal static string LocalizedText199() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbe(), cultureOverride);
            }

            internal static string LocalizedText200() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbd(), cultureOverride);
            }

            internal static string LocalizedText201() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbc(), cultureOverride);
            }

            internal static string LocalizedText202() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gbb(), cultureOverride);
            }

            internal static string LocalizedText203() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gba(), cultureOverride);
            }

            internal static string LocalizedText204() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gaz(), cultureOverride);
            }

            internal static string LocalizedText205() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gay(), cultureOverride);
            }

            internal static string LocalizedText206() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gax(), cultureOverride);
            }

            internal static string LocalizedText207() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gaw(), cultureOverride);
            }

            internal static string LocalizedText208() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gav(), cultureOverride);
            }

            internal static string LocalizedText209() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gau(), cultureOverride);
            }

            internal static string LocalizedText210() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gat(), cultureOverride);
            }

            internal static string LocalizedText211() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gas(), cultureOverride);
            }

            internal static string LocalizedText212() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gar(), cultureOverride);
            }

            internal static string LocalizedText213() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gaq(), cultureOverride);
            }

            internal static string LocalizedText214() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gap(), cultureOverride);
            }

            internal static string LocalizedText215() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gao(), cultureOverride);
            }

            internal static string LocalizedText216() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gan(), cultureOverride);
            }

            internal static string LocalizedText217() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gam(), cultureOverride);
            }

            internal static string LocalizedText218() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gal(), cultureOverride);
            }

            internal static string LocalizedText219() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gak(), cultureOverride);
            }

            internal static string LocalizedText220() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gaj(), cultureOverride);
            }

            internal static string LocalizedText221() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gai(), cultureOverride);
            }

            internal static string LocalizedText222() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gah(), cultureOverride);
            }

            internal static string LocalizedText223() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gag(), cultureOverride);
            }

            internal static string LocalizedText224() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gaf(), cultureOverride);
            }

            internal static string LocalizedText225() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gae(), cultureOverride);
            }

            internal static string LocalizedText226() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gad(), cultureOverride);
            }

            internal static string LocalizedText227() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gac(), cultureOverride);
            }

            internal static string LocalizedText228() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gab(), cultureOverride);
            }

            internal static string LocalizedText229() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.gaa(), cultureOverride);
            }

            internal static string LocalizedText230() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzz(), cultureOverride);
            }

            internal static string LocalizedText231() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzy(), cultureOverride);
            }

            internal static string LocalizedText232() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzx(), cultureOverride);
            }

            internal static string LocalizedText233() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzw(), cultureOverride);
            }

            internal static string LocalizedText234() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzv(), cultureOverride);
            }

            internal static string LocalizedText235() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzu(), cultureOverride);
            }

            internal static string LocalizedText236() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzt(), cultureOverride);
            }

            internal static string LocalizedText237() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzs(), cultureOverride);
            }

            internal static string LocalizedText238() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzr(), cultureOverride);
            }

            internal static string LocalizedText239() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzq(), cultureOverride);
            }

            internal static string LocalizedText240() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzp(), cultureOverride);
            }

            internal static string LocalizedText241() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzo(), cultureOverride);
            }

            internal static string LocalizedText242() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzn(), cultureOverride);
            }

            internal static string LocalizedText243() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzm(), cultureOverride);
            }

            internal static string LocalizedText244() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzl(), cultureOverride);
            }

            internal static string LocalizedText245() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzk(), cultureOverride);
            }

            internal static string LocalizedText246() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzj(), cultureOverride);
            }

            internal static string LocalizedText247() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzi(), cultureOverride);
            }

            internal static string LocalizedText248() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzh(), cultureOverride);
            }

            internal static string LocalizedText249() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzg(), cultureOverride);
            }

            internal static string LocalizedText250() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzf(), cultureOverride);
            }

            internal static string LocalizedText251() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fze(), cultureOverride);
            }

            internal static string LocalizedText252() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzd(), cultureOverride);
            }

            internal static string LocalizedText253() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzc(), cultureOverride);
            }

            internal static string LocalizedText254() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fzb(), cultureOverride);
            }

            internal static string LocalizedText255() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fza(), cultureOverride);
            }

            internal static string LocalizedText256() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fyz(), cultureOverride);
            }

            internal static string LocalizedText257() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fyy(), cultureOverride);
            }

            internal static string LocalizedText258() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fyx(), cultureOverride);
            }

            internal static string LocalizedText259() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fyw(), cultureOverride);
            }

            internal static string LocalizedText260() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fyv(), cultureOverride);
            }

            internal static string LocalizedText261() {
                return ResourceManager.GetString((string)Strings.EmbeddedStrings.fyu(), cultureOverride);
            }
        }
    }
}

#pragma warning restore 1591
