using System;
using Athene;

namespace theFramework
{
    public partial class Results5
    {
        /// <summary>
        /// Fits the kernels of each stretch named in logLength to the points
        /// (sessionInitialized[i], parentTimer[i]). It first sets starting centres, spreads and
        /// weights by Profile and rootManager, then runs keywordsDisposed reassign-and-update
        /// passes. The results are written into kernels in place.
        /// </summary>
        private void DetachDevice(int[] sessionInitialized, int[] parentTimer, int[] logLength, int keywordsDisposed, bool rootManager)
        {
            // Holds the starting x centres per stretch and component. They are kept after
            // initialisation because the update prior pulls each component back toward them.
            double[,] numberPartitions = new double[ConfigSite.PublishConfig(17840), nodeToken];
            double[,] dirtyNodes = new double[ConfigSite.PublishConfig(17844), nodeToken];
            double[,] sendToCache = new double[ConfigSite.PublishConfig(17848), nodeToken];
            // One row per component plus a final row for the per-point total. There is one column
            // per point, so point indices in logLength must fall inside the array bounds.
            double[,] lengthPairs = new double[nodeToken + ConfigSite.PublishConfig(17852), (int)IconProvider.EnableReference(sessionInitialized)];

            for (int enableWork = ConfigSite.PublishConfig(17856); enableWork < ConfigSite.PublishConfig(20828); enableWork += ConfigSite.PublishConfig(20824))
            {
                // logLength holds each stretch as a pair of start and end point indices. The end
                // index is exclusive.
                int displayImpl = logLength[enableWork];
                int allowsFunctions = logLength[enableWork + ConfigSite.PublishConfig(17860)];

                // Each starting centre is spread evenly across the stretches by the index of the
                // stretch, offset from the component's base position and scaled by its span.
                numberPartitions[enableWork, ConfigSite.PublishConfig(17864)] = __LX + fontInitialized + (enableWork * ConfigSite.PublishConfig(17868) + ConfigSite.PublishConfig(17872)) * __LXV / ConfigSite.PublishConfig(17876);
                numberPartitions[enableWork, ConfigSite.PublishConfig(17880)] = __MX + this.keywordsDisposed + (enableWork * ConfigSite.PublishConfig(17884) + ConfigSite.PublishConfig(17888)) * __MXV / ConfigSite.PublishConfig(17892);
                numberPartitions[enableWork, ConfigSite.PublishConfig(17896)] = __NX + childName + this.parentTimer + (enableWork * ConfigSite.PublishConfig(17900) + ConfigSite.PublishConfig(17904)) * __NXV / ConfigSite.PublishConfig(17908);
                numberPartitions[enableWork, ConfigSite.PublishConfig(17912)] = __EX + keywordsInstance + (enableWork * ConfigSite.PublishConfig(17916) + ConfigSite.PublishConfig(17920)) * __EXV / ConfigSite.PublishConfig(17924);

                numberPartitions[enableWork, ConfigSite.PublishConfig(17928)] = __RX + (enableWork * ConfigSite.PublishConfig(17932) + ConfigSite.PublishConfig(17936)) * __RXV / ConfigSite.PublishConfig(17940);
                numberPartitions[enableWork, ConfigSite.PublishConfig(17944)] = __AX + (enableWork * ConfigSite.PublishConfig(17948) + ConfigSite.PublishConfig(17952)) * __AXV / ConfigSite.PublishConfig(17956);
                numberPartitions[enableWork, ConfigSite.PublishConfig(17960)] = __UX + (enableWork * ConfigSite.PublishConfig(17964) + ConfigSite.PublishConfig(17968)) * __UXV / ConfigSite.PublishConfig(17972);

                dirtyNodes[enableWork, ConfigSite.PublishConfig(17976)] = __LY + categorySet + (enableWork * ConfigSite.PublishConfig(17980) + ConfigSite.PublishConfig(17984)) * __LYV / ConfigSite.PublishConfig(17988);
                dirtyNodes[enableWork, ConfigSite.PublishConfig(17992)] = __MY + this.rootManager + this.logLength + this.parentTimer * ConfigSite.PublishConfig(17996) / ConfigSite.PublishConfig(18000) + (enableWork * ConfigSite.PublishConfig(18004) + ConfigSite.PublishConfig(18008)) * __MYV / ConfigSite.PublishConfig(18012);
                dirtyNodes[enableWork, ConfigSite.PublishConfig(18016)] = __NY + currentId + (enableWork * ConfigSite.PublishConfig(18020) + ConfigSite.PublishConfig(18024)) * __NYV / ConfigSite.PublishConfig(18028);
                dirtyNodes[enableWork, ConfigSite.PublishConfig(18032)] = __EY + currentValues + (enableWork * ConfigSite.PublishConfig(18036) + ConfigSite.PublishConfig(18040)) * __EYV / ConfigSite.PublishConfig(18044);

                dirtyNodes[enableWork, ConfigSite.PublishConfig(18048)] = __RY + (enableWork * ConfigSite.PublishConfig(18052) + ConfigSite.PublishConfig(18056)) * __RYV / ConfigSite.PublishConfig(18060);
                dirtyNodes[enableWork, ConfigSite.PublishConfig(18064)] = __AY + (enableWork * ConfigSite.PublishConfig(18068) + ConfigSite.PublishConfig(18072)) * __AYV / ConfigSite.PublishConfig(18076);
                dirtyNodes[enableWork, ConfigSite.PublishConfig(18080)] = __UY + (enableWork * ConfigSite.PublishConfig(18084) + ConfigSite.PublishConfig(18088)) * __UYV / ConfigSite.PublishConfig(18092);

                sendToCache[enableWork, ConfigSite.PublishConfig(18096)] = ConfigSite.SearchLine(18100);
                sendToCache[enableWork, ConfigSite.PublishConfig(18108)] = ConfigSite.SearchLine(18112);
                sendToCache[enableWork, ConfigSite.PublishConfig(18120)] = ConfigSite.SearchLine(18124);
                sendToCache[enableWork, ConfigSite.PublishConfig(18132)] = ConfigSite.SearchLine(18136);
                sendToCache[enableWork, ConfigSite.PublishConfig(18144)] = ConfigSite.SearchLine(18148);
                sendToCache[enableWork, ConfigSite.PublishConfig(18156)] = ConfigSite.SearchLine(18160);
                sendToCache[enableWork, ConfigSite.PublishConfig(18168)] = ConfigSite.SearchLine(18172);

                // Every component starts at its computed centre with a common weight. The profile
                // switch below then overrides weights and spreads for particular components.
                for (int j = ConfigSite.PublishConfig(18180); j < nodeToken; j += ConfigSite.PublishConfig(18192))
                {
                    kernels[enableWork, j].x = numberPartitions[enableWork, j];
                    kernels[enableWork, j].y = dirtyNodes[enableWork, j];
                    kernels[enableWork, j].w = ConfigSite.SearchLine(18184);
                }

                // The profile chooses the starting weights and spreads for a fixed set of
                // components. The default branch covers any profile not listed.
                switch (Profile)
                {
                    case LimitTypes.TurnScope:
                    case LimitTypes.WrkEntries:
                        kernels[enableWork, ConfigSite.PublishConfig(18200)].w = ConfigSite.SearchLine(18204);
                        kernels[enableWork, ConfigSite.PublishConfig(18212)].sx = ConfigSite.SearchLine(18216);
                        kernels[enableWork, ConfigSite.PublishConfig(18224)].sy = ConfigSite.SearchLine(18228);
                        kernels[enableWork, ConfigSite.PublishConfig(18236)].sxy = ConfigSite.SearchLine(18240);

                        kernels[enableWork, ConfigSite.PublishConfig(18248)].w = ConfigSite.SearchLine(18252);
                        kernels[enableWork, ConfigSite.PublishConfig(18260)].sx = ConfigSite.SearchLine(18264);
                        kernels[enableWork, ConfigSite.PublishConfig(18272)].sy = ConfigSite.SearchLine(18276);
                        kernels[enableWork, ConfigSite.PublishConfig(18284)].sxy = ConfigSite.SearchLine(18288);

                        kernels[enableWork, ConfigSite.PublishConfig(18296)].w = ConfigSite.SearchLine(18300);
                        kernels[enableWork, ConfigSite.PublishConfig(18308)].sx = ConfigSite.SearchLine(18312);
                        kernels[enableWork, ConfigSite.PublishConfig(18320)].sy = ConfigSite.SearchLine(18324);
                        kernels[enableWork, ConfigSite.PublishConfig(18332)].sxy = ConfigSite.SearchLine(18336);

                        kernels[enableWork, ConfigSite.PublishConfig(18344)].w = ConfigSite.SearchLine(18348);
                        kernels[enableWork, ConfigSite.PublishConfig(18356)].sx = ConfigSite.SearchLine(18360);
                        kernels[enableWork, ConfigSite.PublishConfig(18368)].sy = ConfigSite.SearchLine(18372);
                        kernels[enableWork, ConfigSite.PublishConfig(18380)].sxy = ConfigSite.SearchLine(18384);

                        kernels[enableWork, ConfigSite.PublishConfig(18392)].w = ConfigSite.SearchLine(18396);
                        kernels[enableWork, ConfigSite.PublishConfig(18404)].sx = ConfigSite.SearchLine(18408);
                        kernels[enableWork, ConfigSite.PublishConfig(18416)].sy = ConfigSite.SearchLine(18420);
                        kernels[enableWork, ConfigSite.PublishConfig(18428)].sxy = ConfigSite.SearchLine(18432);
                        break;
                    case LimitTypes.SimInstances:
                        kernels[enableWork, ConfigSite.PublishConfig(18440)].w = ConfigSite.SearchLine(18444);
                        kernels[enableWork, ConfigSite.PublishConfig(18452)].sx = ConfigSite.SearchLine(18456);
                        kernels[enableWork, ConfigSite.PublishConfig(18464)].sy = ConfigSite.SearchLine(18468);
                        kernels[enableWork, ConfigSite.PublishConfig(18476)].sxy = ConfigSite.SearchLine(18480);

                        kernels[enableWork, ConfigSite.PublishConfig(18488)].w = ConfigSite.SearchLine(18492);
                        kernels[enableWork, ConfigSite.PublishConfig(18500)].sx = ConfigSite.SearchLine(18504);
                        kernels[enableWork, ConfigSite.PublishConfig(18512)].sy = ConfigSite.SearchLine(18516);
                        kernels[enableWork, ConfigSite.PublishConfig(18524)].sxy = ConfigSite.SearchLine(18528);

                        kernels[enableWork, ConfigSite.PublishConfig(18536)].w = ConfigSite.SearchLine(18540);
                        kernels[enableWork, ConfigSite.PublishConfig(18548)].sx = ConfigSite.SearchLine(18552);
                        kernels[enableWork, ConfigSite.PublishConfig(18560)].sy = ConfigSite.SearchLine(18564);
                        kernels[enableWork, ConfigSite.PublishConfig(18572)].sxy = ConfigSite.SearchLine(18576);

                        kernels[enableWork, ConfigSite.PublishConfig(18584)].w = ConfigSite.SearchLine(18588);
                        kernels[enableWork, ConfigSite.PublishConfig(18596)].sx = ConfigSite.SearchLine(18600);
                        kernels[enableWork, ConfigSite.PublishConfig(18608)].sy = ConfigSite.SearchLine(18612);
                        kernels[enableWork, ConfigSite.PublishConfig(18620)].sxy = ConfigSite.SearchLine(18624);

                        kernels[enableWork, ConfigSite.PublishConfig(18632)].w = ConfigSite.SearchLine(18636);
                        kernels[enableWork, ConfigSite.PublishConfig(18644)].sx = ConfigSite.SearchLine(18648);
                        kernels[enableWork, ConfigSite.PublishConfig(18656)].sy = ConfigSite.SearchLine(18660);
                        kernels[enableWork, ConfigSite.PublishConfig(18668)].sxy = ConfigSite.SearchLine(18672);
                        break;
                    case LimitTypes.SimContent:
                        kernels[enableWork, ConfigSite.PublishConfig(18680)].w = ConfigSite.SearchLine(18684);
                        kernels[enableWork, ConfigSite.PublishConfig(18692)].sx = ConfigSite.SearchLine(18696);
                        kernels[enableWork, ConfigSite.PublishConfig(18704)].sy = ConfigSite.SearchLine(18708);
                        kernels[enableWork, ConfigSite.PublishConfig(18716)].sxy = ConfigSite.SearchLine(18720);

                        kernels[enableWork, ConfigSite.PublishConfig(18728)].w = ConfigSite.SearchLine(18732);
                        kernels[enableWork, ConfigSite.PublishConfig(18740)].sx = ConfigSite.SearchLine(18744);
                        kernels[enableWork, ConfigSite.PublishConfig(18752)].sy = ConfigSite.SearchLine(18756);
                        kernels[enableWork, ConfigSite.PublishConfig(18764)].sxy = ConfigSite.SearchLine(18768);

                        kernels[enableWork, ConfigSite.PublishConfig(18776)].w = ConfigSite.SearchLine(18780);
                        kernels[enableWork, ConfigSite.PublishConfig(18788)].sx = ConfigSite.SearchLine(18792);
                        kernels[enableWork, ConfigSite.PublishConfig(18800)].sy = ConfigSite.SearchLine(18804);
                        kernels[enableWork, ConfigSite.PublishConfig(18812)].sxy = ConfigSite.SearchLine(18816);

                        kernels[enableWork, ConfigSite.PublishConfig(18824)].w = ConfigSite.SearchLine(18828);
                        kernels[enableWork, ConfigSite.PublishConfig(18836)].sx = ConfigSite.SearchLine(18840);
                        kernels[enableWork, ConfigSite.PublishConfig(18848)].sy = ConfigSite.SearchLine(18852);
                        kernels[enableWork, ConfigSite.PublishConfig(18860)].sxy = ConfigSite.SearchLine(18864);

                        kernels[enableWork, ConfigSite.PublishConfig(18872)].w = ConfigSite.SearchLine(18876);
                        kernels[enableWork, ConfigSite.PublishConfig(18884)].sx = ConfigSite.SearchLine(18888);
                        kernels[enableWork, ConfigSite.PublishConfig(18896)].sy = ConfigSite.SearchLine(18900);
                        kernels[enableWork, ConfigSite.PublishConfig(18908)].sxy = ConfigSite.SearchLine(18912);
                        break;
                    case LimitTypes.ComplexEngine:
                        kernels[enableWork, ConfigSite.PublishConfig(18920)].w = ConfigSite.SearchLine(18924);
                        kernels[enableWork, ConfigSite.PublishConfig(18932)].sx = ConfigSite.SearchLine(18936);
                        kernels[enableWork, ConfigSite.PublishConfig(18944)].sy = ConfigSite.SearchLine(18948);
                        kernels[enableWork, ConfigSite.PublishConfig(18956)].sxy = ConfigSite.SearchLine(18960);

                        kernels[enableWork, ConfigSite.PublishConfig(18968)].w = ConfigSite.SearchLine(18972);
                        kernels[enableWork, ConfigSite.PublishConfig(18980)].sx = ConfigSite.SearchLine(18984);
                        kernels[enableWork, ConfigSite.PublishConfig(18992)].sy = ConfigSite.SearchLine(18996);
                        kernels[enableWork, ConfigSite.PublishConfig(19004)].sxy = ConfigSite.SearchLine(19008);

                        kernels[enableWork, ConfigSite.PublishConfig(19016)].w = ConfigSite.SearchLine(19020);
                        kernels[enableWork, ConfigSite.PublishConfig(19028)].sx = ConfigSite.SearchLine(19032);
                        kernels[enableWork, ConfigSite.PublishConfig(19040)].sy = ConfigSite.SearchLine(19044);
                        kernels[enableWork, ConfigSite.PublishConfig(19052)].sxy = ConfigSite.SearchLine(19056);

                        kernels[enableWork, ConfigSite.PublishConfig(19064)].w = ConfigSite.SearchLine(19068);
                        kernels[enableWork, ConfigSite.PublishConfig(19076)].sx = ConfigSite.SearchLine(19080);
                        kernels[enableWork, ConfigSite.PublishConfig(19088)].sy = ConfigSite.SearchLine(19092);
                        kernels[enableWork, ConfigSite.PublishConfig(19100)].sxy = ConfigSite.SearchLine(19104);

                        kernels[enableWork, ConfigSite.PublishConfig(19112)].w = ConfigSite.SearchLine(19116);
                        kernels[enableWork, ConfigSite.PublishConfig(19124)].sx = ConfigSite.SearchLine(19128);
                        kernels[enableWork, ConfigSite.PublishConfig(19136)].sy = ConfigSite.SearchLine(19140);
                        kernels[enableWork, ConfigSite.PublishConfig(19148)].sxy = ConfigSite.SearchLine(19152);
                        break;
                    case LimitTypes.zExpr:
                        kernels[enableWork, ConfigSite.PublishConfig(19160)].w = ConfigSite.SearchLine(19164);
                        kernels[enableWork, ConfigSite.PublishConfig(19172)].sx = ConfigSite.SearchLine(19176);
                        kernels[enableWork, ConfigSite.PublishConfig(19184)].sy = ConfigSite.SearchLine(19188);
                        kernels[enableWork, ConfigSite.PublishConfig(19196)].sxy = ConfigSite.SearchLine(19200);

                        kernels[enableWork, ConfigSite.PublishConfig(19208)].w = ConfigSite.SearchLine(19212);
                        kernels[enableWork, ConfigSite.PublishConfig(19220)].sx = ConfigSite.SearchLine(19224);
                        kernels[enableWork, ConfigSite.PublishConfig(19232)].sy = ConfigSite.SearchLine(19236);
                        kernels[enableWork, ConfigSite.PublishConfig(19244)].sxy = ConfigSite.SearchLine(19248);

                        kernels[enableWork, ConfigSite.PublishConfig(19256)].w = ConfigSite.SearchLine(19260);
                        kernels[enableWork, ConfigSite.PublishConfig(19268)].sx = ConfigSite.SearchLine(19272);
                        kernels[enableWork, ConfigSite.PublishConfig(19280)].sy = ConfigSite.SearchLine(19284);
                        kernels[enableWork, ConfigSite.PublishConfig(19292)].sxy = ConfigSite.SearchLine(19296);

                        kernels[enableWork, ConfigSite.PublishConfig(19304)].w = ConfigSite.SearchLine(19308);
                        kernels[enableWork, ConfigSite.PublishConfig(19316)].sx = ConfigSite.SearchLine(19320);
                        kernels[enableWork, ConfigSite.PublishConfig(19328)].sy = ConfigSite.SearchLine(19332);
                        kernels[enableWork, ConfigSite.PublishConfig(19340)].sxy = ConfigSite.SearchLine(19344);

                        kernels[enableWork, ConfigSite.PublishConfig(19352)].w = ConfigSite.SearchLine(19356);
                        kernels[enableWork, ConfigSite.PublishConfig(19364)].sx = ConfigSite.SearchLine(19368);
                        kernels[enableWork, ConfigSite.PublishConfig(19376)].sy = ConfigSite.SearchLine(19380);
                        kernels[enableWork, ConfigSite.PublishConfig(19388)].sxy = ConfigSite.SearchLine(19392);
                        break;
                    case LimitTypes.Eggshell:
                        kernels[enableWork, ConfigSite.PublishConfig(19400)].w = ConfigSite.SearchLine(19404);
                        kernels[enableWork, ConfigSite.PublishConfig(19412)].sx = ConfigSite.SearchLine(19416);
                        kernels[enableWork, ConfigSite.PublishConfig(19424)].sy = ConfigSite.SearchLine(19428);
                        kernels[enableWork, ConfigSite.PublishConfig(19436)].sxy = ConfigSite.SearchLine(19440);

                        kernels[enableWork, ConfigSite.PublishConfig(19448)].w = ConfigSite.SearchLine(19452);
                        kernels[enableWork, ConfigSite.PublishConfig(19460)].sx = ConfigSite.SearchLine(19464);
                        kernels[enableWork, ConfigSite.PublishConfig(19472)].sy = ConfigSite.SearchLine(19476);
                        kernels[enableWork, ConfigSite.PublishConfig(19484)].sxy = ConfigSite.SearchLine(19488);

                        kernels[enableWork, ConfigSite.PublishConfig(19496)].w = ConfigSite.SearchLine(19500);
                        kernels[enableWork, ConfigSite.PublishConfig(19508)].sx = ConfigSite.SearchLine(19512);
                        kernels[enableWork, ConfigSite.PublishConfig(19520)].sy = ConfigSite.SearchLine(19524);
                        kernels[enableWork, ConfigSite.PublishConfig(19532)].sxy = ConfigSite.SearchLine(19536);

                        kernels[enableWork, ConfigSite.PublishConfig(19544)].w = ConfigSite.SearchLine(19548);
                        kernels[enableWork, ConfigSite.PublishConfig(19556)].sx = ConfigSite.SearchLine(19560);
                        kernels[enableWork, ConfigSite.PublishConfig(19568)].sy = ConfigSite.SearchLine(19572);
                        kernels[enableWork, ConfigSite.PublishConfig(19580)].sxy = ConfigSite.SearchLine(19584);

                        kernels[enableWork, ConfigSite.PublishConfig(19592)].w = ConfigSite.SearchLine(19596);
                        kernels[enableWork, ConfigSite.PublishConfig(19604)].sx = ConfigSite.SearchLine(19608);
                        kernels[enableWork, ConfigSite.PublishConfig(19616)].sy = ConfigSite.SearchLine(19620);
                        kernels[enableWork, ConfigSite.PublishConfig(19628)].sxy = ConfigSite.SearchLine(19632);
                        break;
                    case LimitTypes.zext:
                        kernels[enableWork, ConfigSite.PublishConfig(19640)].w = ConfigSite.SearchLine(19644);
                        kernels[enableWork, ConfigSite.PublishConfig(19652)].sx = ConfigSite.SearchLine(19656);
                        kernels[enableWork, ConfigSite.PublishConfig(19664)].sy = ConfigSite.SearchLine(19668);
                        kernels[enableWork, ConfigSite.PublishConfig(19676)].sxy = ConfigSite.SearchLine(19680);

                        kernels[enableWork, ConfigSite.PublishConfig(19688)].w = ConfigSite.SearchLine(19692);
                        kernels[enableWork, ConfigSite.PublishConfig(19700)].sx = ConfigSite.SearchLine(19704);
                        kernels[enableWork, ConfigSite.PublishConfig(19712)].sy = ConfigSite.SearchLine(19716);
                        kernels[enableWork, ConfigSite.PublishConfig(19724)].sxy = ConfigSite.SearchLine(19728);

                        kernels[enableWork, ConfigSite.PublishConfig(19736)].w = ConfigSite.SearchLine(19740);
                        kernels[enableWork, ConfigSite.PublishConfig(19748)].sx = ConfigSite.SearchLine(19752);
                        kernels[enableWork, ConfigSite.PublishConfig(19760)].sy = ConfigSite.SearchLine(19764);
                        kernels[enableWork, ConfigSite.PublishConfig(19772)].sxy = ConfigSite.SearchLine(19776);

                        kernels[enableWork, ConfigSite.PublishConfig(19784)].w = ConfigSite.SearchLine(19788);
                        kernels[enableWork, ConfigSite.PublishConfig(19796)].sx = ConfigSite.SearchLine(19800);
                        kernels[enableWork, ConfigSite.PublishConfig(19808)].sy = ConfigSite.SearchLine(19812);
                        kernels[enableWork, ConfigSite.PublishConfig(19820)].sxy = ConfigSite.SearchLine(19824);

                        kernels[enableWork, ConfigSite.PublishConfig(19832)].w = ConfigSite.SearchLine(19836);
                        kernels[enableWork, ConfigSite.PublishConfig(19844)].sx = ConfigSite.SearchLine(19848);
                        kernels[enableWork, ConfigSite.PublishConfig(19856)].sy = ConfigSite.SearchLine(19860);
                        kernels[enableWork, ConfigSite.PublishConfig(19868)].sxy = ConfigSite.SearchLine(19872);
                        break;
                    default:
                        kernels[enableWork, ConfigSite.PublishConfig(19880)].w = ConfigSite.SearchLine(19884);
                        kernels[enableWork, ConfigSite.PublishConfig(19892)].sx = ConfigSite.SearchLine(19896);
                        kernels[enableWork, ConfigSite.PublishConfig(19904)].sy = ConfigSite.SearchLine(19908);
                        kernels[enableWork, ConfigSite.PublishConfig(19916)].sxy = ConfigSite.SearchLine(19920);

                        kernels[enableWork, ConfigSite.PublishConfig(19928)].w = ConfigSite.SearchLine(19932);
                        kernels[enableWork, ConfigSite.PublishConfig(19940)].sx = ConfigSite.SearchLine(19944);
                        kernels[enableWork, ConfigSite.PublishConfig(19952)].sy = ConfigSite.SearchLine(19956);
                        kernels[enableWork, ConfigSite.PublishConfig(19964)].sxy = ConfigSite.SearchLine(19968);

                        kernels[enableWork, ConfigSite.PublishConfig(19976)].w = ConfigSite.SearchLine(19980);
                        kernels[enableWork, ConfigSite.PublishConfig(19988)].sx = ConfigSite.SearchLine(19992);
                        kernels[enableWork, ConfigSite.PublishConfig(20000)].sy = ConfigSite.SearchLine(20004);
                        kernels[enableWork, ConfigSite.PublishConfig(20012)].sxy = ConfigSite.SearchLine(20016);

                        kernels[enableWork, ConfigSite.PublishConfig(20024)].w = ConfigSite.SearchLine(20028);
                        kernels[enableWork, ConfigSite.PublishConfig(20036)].sx = ConfigSite.SearchLine(20040);
                        kernels[enableWork, ConfigSite.PublishConfig(20048)].sy = ConfigSite.SearchLine(20052);
                        kernels[enableWork, ConfigSite.PublishConfig(20060)].sxy = ConfigSite.SearchLine(20064);

                        kernels[enableWork, ConfigSite.PublishConfig(20072)].w = ConfigSite.SearchLine(20076);
                        kernels[enableWork, ConfigSite.PublishConfig(20084)].sx = ConfigSite.SearchLine(20088);
                        kernels[enableWork, ConfigSite.PublishConfig(20096)].sy = ConfigSite.SearchLine(20100);
                        kernels[enableWork, ConfigSite.PublishConfig(20108)].sxy = ConfigSite.SearchLine(20112);
                        break;
                }

                // These settings apply after the switch, so they override whatever the profile set
                // for this component.
                kernels[enableWork, ConfigSite.PublishConfig(20120)].w = ConfigSite.SearchLine(20124);
                kernels[enableWork, ConfigSite.PublishConfig(20132)].sx = ConfigSite.SearchLine(20136);
                kernels[enableWork, ConfigSite.PublishConfig(20144)].sy = ConfigSite.SearchLine(20148);
                kernels[enableWork, ConfigSite.PublishConfig(20156)].sxy = ConfigSite.SearchLine(20160);

                // The components set here depend on rootManager. The same flag later decides
                // whether correlation is limited during updates.
                if (!((rootManager ? 1 : 0) == ConfigSite.PublishConfig(20168)))
                {
                    kernels[enableWork, ConfigSite.PublishConfig(20172)].w = ConfigSite.SearchLine(20176);
                    kernels[enableWork, ConfigSite.PublishConfig(20184)].sx = ConfigSite.SearchLine(20188);
                    kernels[enableWork, ConfigSite.PublishConfig(20196)].sy = ConfigSite.SearchLine(20200);
                    kernels[enableWork, ConfigSite.PublishConfig(20208)].sxy = ConfigSite.SearchLine(20212);

                    kernels[enableWork, ConfigSite.PublishConfig(20220)].w = ConfigSite.SearchLine(20224);
                    kernels[enableWork, ConfigSite.PublishConfig(20232)].sx = ConfigSite.SearchLine(20236);
                    kernels[enableWork, ConfigSite.PublishConfig(20244)].sy = ConfigSite.SearchLine(20248);
                    kernels[enableWork, ConfigSite.PublishConfig(20256)].sxy = ConfigSite.SearchLine(20260);
                }
                else
                {
                    kernels[enableWork, ConfigSite.PublishConfig(20268)].w = ConfigSite.SearchLine(20272);
                    kernels[enableWork, ConfigSite.PublishConfig(20280)].sx = ConfigSite.SearchLine(20284);
                    kernels[enableWork, ConfigSite.PublishConfig(20292)].sy = ConfigSite.SearchLine(20296);
                    kernels[enableWork, ConfigSite.PublishConfig(20304)].sxy = ConfigSite.SearchLine(20308);
                }
                // Each pass of this loop is one reassign-then-update round; keywordsDisposed sets
                // how many rounds each stretch gets, and zero leaves the kernels at their starting
                // values.
                for (int enableReport = ConfigSite.PublishConfig(20316); enableReport < keywordsDisposed; enableReport += ConfigSite.PublishConfig(20820))
                {
                    // The evaluators are rebuilt at the start of every pass, so all points in a
                    // pass are scored against the kernels as they stood before that pass. Updates
                    // made later in the same pass take effect only in the next one.
                    Func<double, double, double>[] setWindow = AddinContext.EnableReference(nodeToken);

                    for (int j = ConfigSite.PublishConfig(20320); j < nodeToken; j += ConfigSite.PublishConfig(20324)) setWindow[j] = kernels[enableWork, j].GetAtFunction();

                    for (int displayContent = displayImpl; displayContent < allowsFunctions; displayContent += ConfigSite.PublishConfig(20364))
                    {
                        // The row at index nodeToken holds the per-point total over all
                        // components. It must be reset before summing, because the same column is
                        // reused on every pass.
                        lengthPairs[nodeToken, displayContent] = ConfigSite.SearchLine(20328);

                        for (int j = ConfigSite.PublishConfig(20336); j < nodeToken; j += ConfigSite.PublishConfig(20340))
                        {
                            lengthPairs[j, displayContent] = setWindow[j](sessionInitialized[displayContent], parentTimer[displayContent]);
                            lengthPairs[nodeToken, displayContent] += lengthPairs[j, displayContent];
                        }

                        // Each component's value for this point is divided by the column total, so
                        // the values become shares that sum to one. When the total fails the
                        // threshold test the raw values are left as they are, which avoids
                        // dividing by zero or by a near-zero total for points that no component
                        // covers.
                        for (int j = ConfigSite.PublishConfig(20344); j < nodeToken; j += ConfigSite.PublishConfig(20360))
                            if (!((lengthPairs[nodeToken, displayContent] > ConfigSite.SearchLine(20348) ? 1 : 0) == ConfigSite.PublishConfig(20356)))
                                lengthPairs[j, displayContent] /= lengthPairs[nodeToken, displayContent];
                    }

                    for (int j = ConfigSite.PublishConfig(20368); j < nodeToken; j += ConfigSite.PublishConfig(20816))
                    {
                        // These accumulators collect one component's weighted sums: x mean, y mean
                        // and total weight, then x variance, xy covariance and y variance.
                        double disableCurrent = ConfigSite.SearchLine(20372);
                        double setThreshold = ConfigSite.SearchLine(20380);
                        double backupState = ConfigSite.SearchLine(20388);

                        double createExpBlobOtherInfo = ConfigSite.SearchLine(20396);
                        double determineProperties = ConfigSite.SearchLine(20404);
                        double notifyAttribute = ConfigSite.SearchLine(20412);

                        // The sums are seeded with a prior built from the component's starting
                        // centre and the sendToCache strength. This pulls the centre toward where
                        // it began. When a stretch has few points the prior dominates, and with no
                        // points the mean stays near the starting centre instead of becoming
                        // undefined.
                        disableCurrent += ConfigSite.SearchLine(20420) * numberPartitions[enableWork, j] * sendToCache[enableWork, j];
                        setThreshold += ConfigSite.SearchLine(20428) * dirtyNodes[enableWork, j] * sendToCache[enableWork, j];
                        backupState += ConfigSite.SearchLine(20436) * sendToCache[enableWork, j];

                        // Only points in the half-open range [displayImpl, allowsFunctions) of
                        // this stretch contribute. An empty range leaves just the prior terms.
                        for (int displayContent = displayImpl; displayContent < allowsFunctions; displayContent += ConfigSite.PublishConfig(20444))
                        {
                            disableCurrent += sessionInitialized[displayContent] * lengthPairs[j, displayContent];
                            setThreshold += parentTimer[displayContent] * lengthPairs[j, displayContent];
                            backupState += lengthPairs[j, displayContent];
                        }

                        // The update runs only when the accumulated weight passes the threshold.
                        // Otherwise the component keeps its previous centre, spreads and weight
                        // for this pass, which prevents division by a zero or tiny weight.
                        if (!((backupState > ConfigSite.SearchLine(20448) ? 1 : 0) == ConfigSite.PublishConfig(20456)))
                        {
                            disableCurrent /= backupState;
                            setThreshold /= backupState;

                            // The variance sums also start from a prior scaled by sendToCache.
                            // This keeps a component that owns only one point, or points lying on
                            // a line, from collapsing to zero spread.
                            createExpBlobOtherInfo += sendToCache[enableWork, j] * ConfigSite.SearchLine(20460);
                            notifyAttribute += sendToCache[enableWork, j] * ConfigSite.SearchLine(20468);
                            determineProperties += sendToCache[enableWork, j] * ConfigSite.SearchLine(20476);

                            for (int displayContent = displayImpl; displayContent < allowsFunctions; displayContent += ConfigSite.PublishConfig(20484))
                            {
                                // Deviations are measured from the mean just computed in this
                                // pass, not from the kernel's previous centre.
                                createExpBlobOtherInfo += lengthPairs[j, displayContent] * (sessionInitialized[displayContent] - disableCurrent) * (sessionInitialized[displayContent] - disableCurrent);
                                notifyAttribute += lengthPairs[j, displayContent] * (parentTimer[displayContent] - setThreshold) * (parentTimer[displayContent] - setThreshold);
                                determineProperties += lengthPairs[j, displayContent] * (sessionInitialized[displayContent] - disableCurrent) * (parentTimer[displayContent] - setThreshold);
                            }

                            createExpBlobOtherInfo /= backupState;
                            determineProperties /= backupState;
                            notifyAttribute /= backupState;

                            // The weight w is stored as the raw accumulated share plus prior, not
                            // normalised across components. Anything that needs weights summing to
                            // one must divide by their total itself.
                            kernels[enableWork, j].x = disableCurrent;
                            kernels[enableWork, j].y = setThreshold;
                            // sx and sy hold standard deviations (square roots of the variances),
                            // while sxy holds the covariance itself, so sxy / (sx * sy) is the
                            // correlation coefficient.
                            kernels[enableWork, j].sx = Math.Sqrt(createExpBlobOtherInfo);
                            kernels[enableWork, j].sy = Math.Sqrt(notifyAttribute);
                            kernels[enableWork, j].sxy = determineProperties;
                            kernels[enableWork, j].w = backupState;

                            // When sy is clamped, sxy is scaled by the same factor as sy, so the
                            // correlation coefficient is preserved. For example, with sy = 4
                            // clamped to 2, sxy is halved.
                            if (!((kernels[enableWork, j].sy > ConfigSite.SearchLine(20488) ? 1 : 0) == ConfigSite.PublishConfig(20496)))
                            {
                                kernels[enableWork, j].sxy *= ConfigSite.SearchLine(20500) / kernels[enableWork, j].sy;
                                kernels[enableWork, j].sy = ConfigSite.SearchLine(20508);
                            }

                            // The lower clamp rescales sxy the same way. Its order relative to the
                            // upper clamp matters only if the two limits overlap.
                            if (!((kernels[enableWork, j].sy < ConfigSite.SearchLine(20516) ? 1 : 0) == ConfigSite.PublishConfig(20524)))
                            {
                                kernels[enableWork, j].sxy *= ConfigSite.SearchLine(20528) / kernels[enableWork, j].sy;
                                kernels[enableWork, j].sy = ConfigSite.SearchLine(20536);
                            }

                            // The x spread gets the same pair of clamps, again scaling sxy so that
                            // sxy / (sx * sy) stays unchanged.
                            if (!((kernels[enableWork, j].sx > ConfigSite.SearchLine(20544) ? 1 : 0) == ConfigSite.PublishConfig(20552)))
                            {
                                kernels[enableWork, j].sxy *= ConfigSite.SearchLine(20556) / kernels[enableWork, j].sx;
                                kernels[enableWork, j].sx = ConfigSite.SearchLine(20564);
                            }

                            if (!((kernels[enableWork, j].sx < ConfigSite.SearchLine(20572) ? 1 : 0) == ConfigSite.PublishConfig(20580)))
                            {
                                kernels[enableWork, j].sxy *= ConfigSite.SearchLine(20584) / kernels[enableWork, j].sx;
                                kernels[enableWork, j].sx = ConfigSite.SearchLine(20592);
                            }
                            // When rootManager is false, the correlation magnitude is limited.
                            // When it is true, the correlation is left as fitted.
                            if (!rootManager)
                            {
                                int keepCorrelation;
                                // The correlation ratio is formed only when both spreads pass the
                                // threshold, so it never divides by a zero spread. Otherwise
                                // keepCorrelation takes the fallback value.
                                if (kernels[enableWork, j].sx > ConfigSite.SearchLine(20600) && kernels[enableWork, j].sy > ConfigSite.SearchLine(20608))
                                    keepCorrelation = (Math.Abs(kernels[enableWork, j].sxy / kernels[enableWork, j].sx / kernels[enableWork, j].sy) > ConfigSite.SearchLine(20616) ? 1 : 0) == ConfigSite.PublishConfig(20624) ? 1 : 0;
                                else
                                    keepCorrelation = ConfigSite.PublishConfig(20628);
                                if (keepCorrelation == 0)
                                {
                                    // This sets sxy to sx * sy times the limit, keeping its sign
                                    // (sxy / |sxy|). The resulting correlation sits exactly at the
                                    // limit.
                                    kernels[enableWork, j].sxy *= kernels[enableWork, j].sx * kernels[enableWork, j].sy * ConfigSite.SearchLine(20632) / Math.Abs(kernels[enableWork, j].sxy);
                                }
                            }

                            // Outside the profiles selected here, one specific component gets
                            // extra fixed limits on its spread and position after every update.
                            bool matchesProfile = (int)Profile == ConfigSite.PublishConfig(20640)
                                ? ConfigSite.PublishConfig(20652) != 0
                                : ((int)Profile == ConfigSite.PublishConfig(20644) ? 1 : 0) == ConfigSite.PublishConfig(20648);
                            if (!matchesProfile)
                            {
                                // For that component, sxy is replaced outright rather than scaled,
                                // so its correlation is not preserved when this clamp fires.
                                if (!((kernels[enableWork, ConfigSite.PublishConfig(20656)].sx > ConfigSite.SearchLine(20660) ? 1 : 0) == ConfigSite.PublishConfig(20668)))
                                {
                                    kernels[enableWork, ConfigSite.PublishConfig(20672)].sxy = ConfigSite.SearchLine(20676) / kernels[enableWork, ConfigSite.PublishConfig(20684)].sx;
                                    kernels[enableWork, ConfigSite.PublishConfig(20688)].sx = ConfigSite.SearchLine(20692);
                                }
                                if (!((kernels[enableWork, ConfigSite.PublishConfig(20700)].sy > ConfigSite.SearchLine(20704) ? 1 : 0) == ConfigSite.PublishConfig(20712)))
                                {
                                    kernels[enableWork, ConfigSite.PublishConfig(20716)].sxy = ConfigSite.SearchLine(20720) / kernels[enableWork, ConfigSite.PublishConfig(20728)].sy;
                                    kernels[enableWork, ConfigSite.PublishConfig(20732)].sy = ConfigSite.SearchLine(20736);
                                }
                                // One profile limits only the component's x spread. The others
                                // also cap its x centre and y spread from above.
                                if (!(((int)Profile == ConfigSite.PublishConfig(20744) ? 1 : 0) == ConfigSite.PublishConfig(20748)))
                                {
                                    kernels[enableWork, ConfigSite.PublishConfig(20752)].x = Math.Min(kernels[enableWork, ConfigSite.PublishConfig(20756)].x, ConfigSite.SearchLine(20760));
                                    kernels[enableWork, ConfigSite.PublishConfig(20768)].sx = Math.Min(kernels[enableWork, ConfigSite.PublishConfig(20772)].sx, ConfigSite.SearchLine(20776));
                                    kernels[enableWork, ConfigSite.PublishConfig(20784)].sy = Math.Min(kernels[enableWork, ConfigSite.PublishConfig(20788)].sy, ConfigSite.SearchLine(20792));
                                }
                                else
                                {
                                    kernels[enableWork, ConfigSite.PublishConfig(20800)].sx = Math.Min(kernels[enableWork, ConfigSite.PublishConfig(20804)].sx, ConfigSite.SearchLine(20808));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
