/*
 * Defines the Entity Framework 6 context that exposes the application's tables and views as DbSet
 * properties and picks, when the model is first built, the database object each configured entity
 * reads from. The connection comes either from the configuration entry named A_MODEL or from the
 * caller, and an empty argument falls back to BaseRepository.conStrDoldur(). OnModelCreating
 * builds many table names by joining a prefix, BaseRepository.firmaConfig.FirmaNo, often
 * BaseRepository.firmaConfig.DonemNo, and a fixed suffix. That makes firmaConfig shared state that
 * must be filled before the first query through any A_MODEL. Under EF6's default per-context-type
 * model caching, those names are computed once and reused by every later instance in the same
 * application domain.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using MELVEREX.Modeller;

namespace MELVEREX.Model
{
    /// <summary>
    /// A context instance is a unit of work over one connection. When it is constructed, EF6 finds
    /// the public DbSet properties below and assigns them, so callers can query them directly
    /// without calling Set&lt;T&gt;(). The model, and with it every table name chosen in
    /// OnModelCreating, is not built in the constructor. It is built on first use, such as the
    /// first query, Add or SaveChanges, so firmaConfig only has to be ready by then.
    /// </summary>
    public class A_MODEL : DbContext
    {
        /// <summary>
        /// The "name=" prefix makes EF6 treat the argument strictly as the key of an entry in the
        /// application's configuration connectionStrings section, not as a database name or raw
        /// connection string. If no entry named A_MODEL exists, context initialisation reports an
        /// error instead of falling back to a conventionally named database.
        /// </summary>
        public A_MODEL()
            : base("name=A_MODEL")
        {
        }

        /// <summary>
        /// Only an exact string.Empty triggers the fallback. A null argument, or one made only of
        /// spaces, goes to the DbContext constructor unchanged, and any other value is used as
        /// given, either as a connection string or as a "name=" key. The fallback runs while the
        /// base-constructor argument is evaluated, so each context created with "" calls
        /// BaseRepository.conStrDoldur() again. For example, new A_MODEL("") uses its result, while
        /// new A_MODEL("name=A_MODEL") behaves like the parameterless constructor.
        /// </summary>
        public A_MODEL(string conStr)
          : base(conStr == string.Empty ? BaseRepository.conStrDoldur() : conStr)
        {

        }


        /// <summary>
        /// Each set in this class is public virtual, so a subclass or mocking library can override
        /// it, and EF6 fills it in at construction. This set's entity is also re-pointed in
        /// OnModelCreating: with FirmaNo "005" its queries read VW_005_PRCLIST, whatever number its
        /// class name carries.
        /// </summary>
        public virtual DbSet<VW_001_PRCLIST> VW_001_PRCLIST { get; set; }
        /// <summary>
        /// None of the L_ sets from here down to L_WEBPAGE is configured in OnModelCreating. Their
        /// object names therefore come from the entity classes' own attributes or EF6 conventions
        /// and stay the same whatever FirmaNo and DonemNo hold.
        /// </summary>
        public virtual DbSet<L_ADLOGS> L_ADLOGS { get; set; }
        public virtual DbSet<L_BANKCODE> L_BANKCODE { get; set; }
        public virtual DbSet<L_BNBRANCH> L_BNBRANCH { get; set; }
        public virtual DbSet<L_BRWSSTAT> L_BRWSSTAT { get; set; }
        public virtual DbSet<L_CAPIDEPT> L_CAPIDEPT { get; set; }
        public virtual DbSet<L_CAPIDIV> L_CAPIDIV { get; set; }
        public virtual DbSet<L_CAPIDMCONN> L_CAPIDMCONN { get; set; }
        public virtual DbSet<L_CAPIDOC> L_CAPIDOC { get; set; }
        public virtual DbSet<L_CAPIDRIGHT> L_CAPIDRIGHT { get; set; }
        public virtual DbSet<L_CAPIESHOP> L_CAPIESHOP { get; set; }
        public virtual DbSet<L_CAPIEXTINFO> L_CAPIEXTINFO { get; set; }
        public virtual DbSet<L_CAPIFACTDIV> L_CAPIFACTDIV { get; set; }
        public virtual DbSet<L_CAPIFACTORY> L_CAPIFACTORY { get; set; }
        public virtual DbSet<L_CAPIFIRM> L_CAPIFIRM { get; set; }
        public virtual DbSet<L_CAPIGROUP> L_CAPIGROUP { get; set; }
        public virtual DbSet<L_CAPIPERIOD> L_CAPIPERIOD { get; set; }
        public virtual DbSet<L_CAPIPROG> L_CAPIPROG { get; set; }
        public virtual DbSet<L_CAPIRIGHT> L_CAPIRIGHT { get; set; }
        public virtual DbSet<L_CAPIROLE> L_CAPIROLE { get; set; }
        public virtual DbSet<L_CAPIROLEOBJ> L_CAPIROLEOBJ { get; set; }
        public virtual DbSet<L_CAPIROLETASK> L_CAPIROLETASK { get; set; }
        public virtual DbSet<L_CAPISIGN> L_CAPISIGN { get; set; }
        public virtual DbSet<L_CAPISITE> L_CAPISITE { get; set; }
        public virtual DbSet<L_CAPITERMINAL> L_CAPITERMINAL { get; set; }
        public virtual DbSet<L_CAPIUNIT> L_CAPIUNIT { get; set; }
        public virtual DbSet<L_CAPIUPDATE> L_CAPIUPDATE { get; set; }
        public virtual DbSet<L_CAPIUSER> L_CAPIUSER { get; set; }
        public virtual DbSet<L_CAPIVERS> L_CAPIVERS { get; set; }
        public virtual DbSet<L_CAPIWEBCONN> L_CAPIWEBCONN { get; set; }
        public virtual DbSet<L_CAPIWHOUSE> L_CAPIWHOUSE { get; set; }
        public virtual DbSet<L_CDBTMP> L_CDBTMP { get; set; }
        /// <summary>
        /// Like its neighbours, this set has no ToTable call, so switching firmaConfig to another
        /// FirmaNo leaves it reading the same object as before.
        /// </summary>
        public virtual DbSet<L_CITY> L_CITY { get; set; }
        public virtual DbSet<L_CONSCODES> L_CONSCODES { get; set; }
        public virtual DbSet<L_COUNTRY> L_COUNTRY { get; set; }
        public virtual DbSet<L_CTYCODES> L_CTYCODES { get; set; }
        public virtual DbSet<L_CURRENCYLIST> L_CURRENCYLIST { get; set; }
        public virtual DbSet<L_CURRENCYPARS> L_CURRENCYPARS { get; set; }
        public virtual DbSet<L_CUSTOM> L_CUSTOM { get; set; }
        public virtual DbSet<L_DAILYEXCHANGES> L_DAILYEXCHANGES { get; set; }
        public virtual DbSet<L_DEFNFLDSD> L_DEFNFLDSD { get; set; }
        public virtual DbSet<L_DISTRICT> L_DISTRICT { get; set; }
        public virtual DbSet<L_DYNREP> L_DYNREP { get; set; }
        public virtual DbSet<L_DYNREPUSRR> L_DYNREPUSRR { get; set; }
        public virtual DbSet<L_EBUSINESS> L_EBUSINESS { get; set; }
        public virtual DbSet<L_FACULTY> L_FACULTY { get; set; }
        public virtual DbSet<L_FAREGEXPC> L_FAREGEXPC { get; set; }
        public virtual DbSet<L_FAREGTYPES> L_FAREGTYPES { get; set; }
        public virtual DbSet<L_FIRMPARAMS> L_FIRMPARAMS { get; set; }
        public virtual DbSet<L_FREEZONE> L_FREEZONE { get; set; }
        public virtual DbSet<L_FRGTYPES> L_FRGTYPES { get; set; }
        public virtual DbSet<L_FRMOD> L_FRMOD { get; set; }
        public virtual DbSet<L_GOUSERS> L_GOUSERS { get; set; }
        public virtual DbSet<L_GTIP_CODE> L_GTIP_CODE { get; set; }
        public virtual DbSet<L_GTIP_DEF> L_GTIP_DEF { get; set; }
        public virtual DbSet<L_LBSLOADGRPRIGHTS> L_LBSLOADGRPRIGHTS { get; set; }
        public virtual DbSet<L_LBSLOADUSRRIGHTS> L_LBSLOADUSRRIGHTS { get; set; }
        public virtual DbSet<L_LDOCNUM> L_LDOCNUM { get; set; }
        public virtual DbSet<L_LNGEXCLS> L_LNGEXCLS { get; set; }
        /// <summary>
        /// Queries through this set and L_ADLOGS go to whatever fixed objects the class mapping
        /// names. Nothing in this context inserts a FirmaNo into them.
        /// </summary>
        public virtual DbSet<L_LOG> L_LOG { get; set; }
        public virtual DbSet<L_MANDFLDS> L_MANDFLDS { get; set; }
        public virtual DbSet<L_MAPCONFIG> L_MAPCONFIG { get; set; }
        public virtual DbSet<L_MESSAGEATT> L_MESSAGEATT { get; set; }
        public virtual DbSet<L_MESSAGES> L_MESSAGES { get; set; }
        public virtual DbSet<L_NET> L_NET { get; set; }
        public virtual DbSet<L_PAYTYPES> L_PAYTYPES { get; set; }
        public virtual DbSet<L_PCKCODES> L_PCKCODES { get; set; }
        public virtual DbSet<L_POSTCODE> L_POSTCODE { get; set; }
        public virtual DbSet<L_REDISCINTRATES> L_REDISCINTRATES { get; set; }
        public virtual DbSet<L_REGIMETYP> L_REGIMETYP { get; set; }
        public virtual DbSet<L_RPFILTS001> L_RPFILTS001 { get; set; }
        public virtual DbSet<L_RPLAYS_001> L_RPLAYS_001 { get; set; }
        public virtual DbSet<L_SCHOOL> L_SCHOOL { get; set; }
        public virtual DbSet<L_SHPAGENT> L_SHPAGENT { get; set; }
        public virtual DbSet<L_SHPTYPES> L_SHPTYPES { get; set; }
        public virtual DbSet<L_SMS> L_SMS { get; set; }
        public virtual DbSet<L_SMSUSER> L_SMSUSER { get; set; }
        public virtual DbSet<L_STATUSINFO> L_STATUSINFO { get; set; }
        public virtual DbSet<L_TABLELAYS_001> L_TABLELAYS_001 { get; set; }
        public virtual DbSet<L_TAXOFFICE> L_TAXOFFICE { get; set; }
        public virtual DbSet<L_TEXTFAV> L_TEXTFAV { get; set; }
        public virtual DbSet<L_TOWN> L_TOWN { get; set; }
        public virtual DbSet<L_TRADGRP> L_TRADGRP { get; set; }
        public virtual DbSet<L_USERBLOBTABLE> L_USERBLOBTABLE { get; set; }
        public virtual DbSet<L_USERWINPREF> L_USERWINPREF { get; set; }
        public virtual DbSet<L_WEBPAGE> L_WEBPAGE { get; set; }
        /// <summary>
        /// The LG_001_01_ sets begin here. Only some of them are re-pointed in OnModelCreating,
        /// such as CLFLINE, INVOICE, STLINE and SLTRANS. The rest, this one included, keep the
        /// fixed name their class attributes or conventions give, so they do not follow a change of
        /// FirmaNo or DonemNo even though their type names carry numbers.
        /// </summary>
        public virtual DbSet<LG_001_01_ACCDISTDETLN> LG_001_01_ACCDISTDETLN { get; set; }
        public virtual DbSet<LG_001_01_ACCFCASGN> LG_001_01_ACCFCASGN { get; set; }
        public virtual DbSet<LG_001_01_ANBDGTALLOCFC> LG_001_01_ANBDGTALLOCFC { get; set; }
        public virtual DbSet<LG_001_01_ANBDGTALLOCLN> LG_001_01_ANBDGTALLOCLN { get; set; }
        public virtual DbSet<LG_001_01_ANBDGTALLOCPRD> LG_001_01_ANBDGTALLOCPRD { get; set; }
        public virtual DbSet<LG_001_01_ANBDGTREVFC> LG_001_01_ANBDGTREVFC { get; set; }
        public virtual DbSet<LG_001_01_ANBDGTREVLN> LG_001_01_ANBDGTREVLN { get; set; }
        public virtual DbSet<LG_001_01_ANBDGTREVPRD> LG_001_01_ANBDGTREVPRD { get; set; }
        public virtual DbSet<LG_001_01_APPROVE> LG_001_01_APPROVE { get; set; }
        /// <summary>
        /// Not configured in OnModelCreating, unlike LG_001_01_BNFLINE just below. A join between
        /// the two sets can therefore read a header from a fixed object and lines from the
        /// FirmaNo/DonemNo-specific object whenever firmaConfig names something other than what the
        /// header class maps to.
        /// </summary>
        public virtual DbSet<LG_001_01_BNFICHE> LG_001_01_BNFICHE { get; set; }
        /// <summary>
        /// Re-pointed in OnModelCreating to "LG_" + FirmaNo + "_" + DonemNo + "_BNFLINE". For
        /// example, FirmaNo "002" and DonemNo "03" make this set read LG_002_03_BNFLINE.
        /// </summary>
        public virtual DbSet<LG_001_01_BNFLINE> LG_001_01_BNFLINE { get; set; }
        public virtual DbSet<LG_001_01_BNTOTFIL> LG_001_01_BNTOTFIL { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_{DonemNo}_CLCOLLATRLRISK in OnModelCreating. The neighbouring
        /// CLCOLLATRL card, roll and transaction sets get no such call and stay on their fixed
        /// names.
        /// </summary>
        public virtual DbSet<LG_001_01_CLCOLLATRLRISK> LG_001_01_CLCOLLATRLRISK { get; set; }
        /// <summary>
        /// This set and CLFLINE, CLRNUMS and CLTOTFIL below all use the FirmaNo-plus-DonemNo
        /// pattern in OnModelCreating. A query joining them therefore stays inside one
        /// FirmaNo/DonemNo pair, because the same firmaConfig values are read in the same model
        /// build.
        /// </summary>
        public virtual DbSet<LG_001_01_CLFICHE> LG_001_01_CLFICHE { get; set; }
        public virtual DbSet<LG_001_01_CLFLINE> LG_001_01_CLFLINE { get; set; }
        public virtual DbSet<LG_001_01_CLRNUMS> LG_001_01_CLRNUMS { get; set; }
        public virtual DbSet<LG_001_01_CLTOTFIL> LG_001_01_CLTOTFIL { get; set; }
        public virtual DbSet<LG_001_01_COLLATRLCARD> LG_001_01_COLLATRLCARD { get; set; }
        public virtual DbSet<LG_001_01_COLLATRLROLL> LG_001_01_COLLATRLROLL { get; set; }
        public virtual DbSet<LG_001_01_COLLATRLTRAN> LG_001_01_COLLATRLTRAN { get; set; }
        public virtual DbSet<LG_001_01_COLLCOMMPAYTR> LG_001_01_COLLCOMMPAYTR { get; set; }
        public virtual DbSet<LG_001_01_COSTDISTFC> LG_001_01_COSTDISTFC { get; set; }
        public virtual DbSet<LG_001_01_COSTDISTLN> LG_001_01_COSTDISTLN { get; set; }
        public virtual DbSet<LG_001_01_COSTDISTPEG> LG_001_01_COSTDISTPEG { get; set; }
        /// <summary>
        /// CSCARD, CSROLL and CSTRANS get the FirmaNo-plus-DonemNo pattern. CSHTOTS just between
        /// them does not, although the VW_001_01_CSHTOTS view set near the end of the class does.
        /// </summary>
        public virtual DbSet<LG_001_01_CSCARD> LG_001_01_CSCARD { get; set; }
        public virtual DbSet<LG_001_01_CSHTOTS> LG_001_01_CSHTOTS { get; set; }
        public virtual DbSet<LG_001_01_CSROLL> LG_001_01_CSROLL { get; set; }
        public virtual DbSet<LG_001_01_CSTRANS> LG_001_01_CSTRANS { get; set; }
        public virtual DbSet<LG_001_01_DATAEXCHHISTORY> LG_001_01_DATAEXCHHISTORY { get; set; }
        public virtual DbSet<LG_001_01_DEFNFLDSTRANV> LG_001_01_DEFNFLDSTRANV { get; set; }
        /// <summary>
        /// DEMANDFICHE, DEMANDLINE and DEMANDPEGGING are re-pointed together to
        /// LG_{FirmaNo}_{DonemNo}_DEMAND… names, so the three always resolve against the same pair
        /// of values.
        /// </summary>
        public virtual DbSet<LG_001_01_DEMANDFICHE> LG_001_01_DEMANDFICHE { get; set; }
        public virtual DbSet<LG_001_01_DEMANDLINE> LG_001_01_DEMANDLINE { get; set; }
        public virtual DbSet<LG_001_01_DEMANDPEGGING> LG_001_01_DEMANDPEGGING { get; set; }
        public virtual DbSet<LG_001_01_DIIB> LG_001_01_DIIB { get; set; }
        public virtual DbSet<LG_001_01_DIIBBOMLINE> LG_001_01_DIIBBOMLINE { get; set; }
        public virtual DbSet<LG_001_01_DIIBLINE> LG_001_01_DIIBLINE { get; set; }
        public virtual DbSet<LG_001_01_DISCPAYTRANS> LG_001_01_DISCPAYTRANS { get; set; }
        public virtual DbSet<LG_001_01_DISTORD> LG_001_01_DISTORD { get; set; }
        public virtual DbSet<LG_001_01_DISTORDLINE> LG_001_01_DISTORDLINE { get; set; }
        public virtual DbSet<LG_001_01_DIVATRANS> LG_001_01_DIVATRANS { get; set; }
        public virtual DbSet<LG_001_01_DOCPRINT> LG_001_01_DOCPRINT { get; set; }
        /// <summary>
        /// EARCHIVEDET and EINVOICEDET are re-pointed in OnModelCreating. EBOOKDETAILDOC and
        /// EINVOICELOG, declared between and after them, are not and keep their fixed names.
        /// </summary>
        public virtual DbSet<LG_001_01_EARCHIVEDET> LG_001_01_EARCHIVEDET { get; set; }
        public virtual DbSet<LG_001_01_EINVOICEDET> LG_001_01_EINVOICEDET { get; set; }
        public virtual DbSet<LG_001_01_EBOOKDETAILDOC> LG_001_01_EBOOKDETAILDOC { get; set; }
        public virtual DbSet<LG_001_01_EINVOICELOG> LG_001_01_EINVOICELOG { get; set; }
        public virtual DbSet<LG_001_01_EMDEMDETLN> LG_001_01_EMDEMDETLN { get; set; }
        public virtual DbSet<LG_001_01_EMDEMFICHE> LG_001_01_EMDEMFICHE { get; set; }
        public virtual DbSet<LG_001_01_EMDEMFLINE> LG_001_01_EMDEMFLINE { get; set; }
        public virtual DbSet<LG_001_01_EMFICHE> LG_001_01_EMFICHE { get; set; }
        public virtual DbSet<LG_001_01_EMFLINE> LG_001_01_EMFLINE { get; set; }
        public virtual DbSet<LG_001_01_EMFLNINFCOEF> LG_001_01_EMFLNINFCOEF { get; set; }
        public virtual DbSet<LG_001_01_EMUHTOT> LG_001_01_EMUHTOT { get; set; }
        public virtual DbSet<LG_001_01_EXIMDISTFC> LG_001_01_EXIMDISTFC { get; set; }
        public virtual DbSet<LG_001_01_EXIMDISTLN> LG_001_01_EXIMDISTLN { get; set; }
        public virtual DbSet<LG_001_01_EXIMDISTPEG> LG_001_01_EXIMDISTPEG { get; set; }
        public virtual DbSet<LG_001_01_EXIMHISTORY> LG_001_01_EXIMHISTORY { get; set; }
        public virtual DbSet<LG_001_01_EXIMWHFC> LG_001_01_EXIMWHFC { get; set; }
        public virtual DbSet<LG_001_01_EXIMWHTRANS> LG_001_01_EXIMWHTRANS { get; set; }
        public virtual DbSet<LG_001_01_FCACCREF> LG_001_01_FCACCREF { get; set; }
        public virtual DbSet<LG_001_01_FICHEOBJECT> LG_001_01_FICHEOBJECT { get; set; }
        public virtual DbSet<LG_001_01_GNTOTBN> LG_001_01_GNTOTBN { get; set; }
        public virtual DbSet<LG_001_01_GNTOTCL> LG_001_01_GNTOTCL { get; set; }
        public virtual DbSet<LG_001_01_GNTOTCSH> LG_001_01_GNTOTCSH { get; set; }
        public virtual DbSet<LG_001_01_GNTOTST> LG_001_01_GNTOTST { get; set; }
        public virtual DbSet<LG_001_01_GNTOTVRNT> LG_001_01_GNTOTVRNT { get; set; }
        public virtual DbSet<LG_001_01_GUARANTOR> LG_001_01_GUARANTOR { get; set; }
        public virtual DbSet<LG_001_01_HISTORY> LG_001_01_HISTORY { get; set; }
        public virtual DbSet<LG_001_01_IMPSRVREL> LG_001_01_IMPSRVREL { get; set; }
        public virtual DbSet<LG_001_01_INSTALCARD> LG_001_01_INSTALCARD { get; set; }
        public virtual DbSet<LG_001_01_INVENVAL> LG_001_01_INVENVAL { get; set; }
        public virtual DbSet<LG_001_01_INVENVALLN> LG_001_01_INVENVALLN { get; set; }
        public virtual DbSet<LG_001_01_INVEXIMINFO> LG_001_01_INVEXIMINFO { get; set; }
        public virtual DbSet<LG_001_01_INVEXIMLINES> LG_001_01_INVEXIMLINES { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_{DonemNo}_INVOICE. With FirmaNo "001" and DonemNo "01" the
        /// computed name equals the class name, and any other pair sends queries elsewhere, for
        /// example LG_004_02_INVOICE.
        /// </summary>
        public virtual DbSet<LG_001_01_INVOICE> LG_001_01_INVOICE { get; set; }
        public virtual DbSet<LG_001_01_INVOICEEXCH> LG_001_01_INVOICEEXCH { get; set; }
        public virtual DbSet<LG_001_01_INVOICEINTEL> LG_001_01_INVOICEINTEL { get; set; }
        public virtual DbSet<LG_001_01_ITMWSTOT> LG_001_01_ITMWSTOT { get; set; }
        public virtual DbSet<LG_001_01_JOURNAL> LG_001_01_JOURNAL { get; set; }
        public virtual DbSet<LG_001_01_KSDISTDETLINES> LG_001_01_KSDISTDETLINES { get; set; }
        /// <summary>
        /// Re-pointed in OnModelCreating, while KSDISTDETLINES just above is not. The
        /// VW_001_01_KSLINES view set further down follows the same FirmaNo-plus-DonemNo pattern as
        /// this table.
        /// </summary>
        public virtual DbSet<LG_001_01_KSLINES> LG_001_01_KSLINES { get; set; }
        public virtual DbSet<LG_001_01_LDXRECDELREQ> LG_001_01_LDXRECDELREQ { get; set; }
        public virtual DbSet<LG_001_01_MBSCRMRELP> LG_001_01_MBSCRMRELP { get; set; }
        public virtual DbSet<LG_001_01_ORDFEXCH> LG_001_01_ORDFEXCH { get; set; }
        public virtual DbSet<LG_001_01_ORDLINEEXCH> LG_001_01_ORDLINEEXCH { get; set; }
        public virtual DbSet<LG_001_01_ORDPEGGING> LG_001_01_ORDPEGGING { get; set; }
        /// <summary>
        /// ORFICHE and ORFLINE are both re-pointed, so order headers and lines resolve against the
        /// same FirmaNo/DonemNo pair. ORFEXCH, ORDLINEEXCH and ORDPEGGING nearby are not
        /// configured.
        /// </summary>
        public virtual DbSet<LG_001_01_ORFICHE> LG_001_01_ORFICHE { get; set; }
        public virtual DbSet<LG_001_01_ORFLINE> LG_001_01_ORFLINE { get; set; }
        public virtual DbSet<LG_001_01_PACKAGEASGN> LG_001_01_PACKAGEASGN { get; set; }
        public virtual DbSet<LG_001_01_PACKAGEFCLN> LG_001_01_PACKAGEFCLN { get; set; }
        public virtual DbSet<LG_001_01_PACKAGEFICHE> LG_001_01_PACKAGEFICHE { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_{DonemNo}_PAYTRANS in OnModelCreating. Queries against it and
        /// against CLFLINE therefore move together when firmaConfig changes before the first model
        /// build.
        /// </summary>
        public virtual DbSet<LG_001_01_PAYTRANS> LG_001_01_PAYTRANS { get; set; }
        public virtual DbSet<LG_001_01_PERDOC> LG_001_01_PERDOC { get; set; }
        public virtual DbSet<LG_001_01_PRDCOST> LG_001_01_PRDCOST { get; set; }
        public virtual DbSet<LG_001_01_PREACCDISTDETLINE> LG_001_01_PREACCDISTDETLINE { get; set; }
        public virtual DbSet<LG_001_01_PROCUREMENT> LG_001_01_PROCUREMENT { get; set; }
        public virtual DbSet<LG_001_01_PRODUCER> LG_001_01_PRODUCER { get; set; }
        /// <summary>
        /// QPRODLINE and QPRODUCT are both configured with the FirmaNo-plus-DonemNo pattern, so
        /// they switch together.
        /// </summary>
        public virtual DbSet<LG_001_01_QPRODLINE> LG_001_01_QPRODLINE { get; set; }
        public virtual DbSet<LG_001_01_QPRODUCT> LG_001_01_QPRODUCT { get; set; }
        public virtual DbSet<LG_001_01_RECKEEPING> LG_001_01_RECKEEPING { get; set; }
        public virtual DbSet<LG_001_01_REFLECTASGN> LG_001_01_REFLECTASGN { get; set; }
        public virtual DbSet<LG_001_01_REMINDHIST> LG_001_01_REMINDHIST { get; set; }
        /// <summary>
        /// SERILOTN and SLTRANS are both re-pointed with FirmaNo and DonemNo, and the
        /// VW_001_01_SERILOT and VW_001_01_SLTRANS view sets follow the same pattern.
        /// </summary>
        public virtual DbSet<LG_001_01_SERILOTN> LG_001_01_SERILOTN { get; set; }
        public virtual DbSet<LG_001_01_SLQCASGN> LG_001_01_SLQCASGN { get; set; }
        public virtual DbSet<LG_001_01_SLTRANS> LG_001_01_SLTRANS { get; set; }
        public virtual DbSet<LG_001_01_SRVNUMS> LG_001_01_SRVNUMS { get; set; }
        public virtual DbSet<LG_001_01_SRVTOT> LG_001_01_SRVTOT { get; set; }
        public virtual DbSet<LG_001_01_STFCEXTINF> LG_001_01_STFCEXTINF { get; set; }
        public virtual DbSet<LG_001_01_STFEXCH> LG_001_01_STFEXCH { get; set; }
        /// <summary>
        /// STFICHE and STLINE are mapped as a pair. STSHIPPEDAMOUNT is also re-pointed, while
        /// STLINECOST, STLINEEXCH, STINVENS and STINVTOT here are not.
        /// </summary>
        public virtual DbSet<LG_001_01_STFICHE> LG_001_01_STFICHE { get; set; }
        public virtual DbSet<LG_001_01_STINVENS> LG_001_01_STINVENS { get; set; }
        public virtual DbSet<LG_001_01_STINVTOT> LG_001_01_STINVTOT { get; set; }
        public virtual DbSet<LG_001_01_STLINE> LG_001_01_STLINE { get; set; }
        public virtual DbSet<LG_001_01_STLINECOST> LG_001_01_STLINECOST { get; set; }
        public virtual DbSet<LG_001_01_STLINEEXCH> LG_001_01_STLINEEXCH { get; set; }
        public virtual DbSet<LG_001_01_STLNINFCOEF> LG_001_01_STLNINFCOEF { get; set; }
        public virtual DbSet<LG_001_01_STLNIOPEGGING> LG_001_01_STLNIOPEGGING { get; set; }
        public virtual DbSet<LG_001_01_STSHIPPEDAMOUNT> LG_001_01_STSHIPPEDAMOUNT { get; set; }
        public virtual DbSet<LG_001_01_TMPACASGN> LG_001_01_TMPACASGN { get; set; }
        public virtual DbSet<LG_001_01_TRANSAC> LG_001_01_TRANSAC { get; set; }
        public virtual DbSet<LG_001_01_VRNTINVENS> LG_001_01_VRNTINVENS { get; set; }
        public virtual DbSet<LG_001_01_VRNTINVTOT> LG_001_01_VRNTINVTOT { get; set; }
        /// <summary>
        /// The LG_001_ sets with a single numeric segment begin here. Those configured in
        /// OnModelCreating get only FirmaNo inserted, for example LG_007_ITEMS for FirmaNo "007",
        /// and never DonemNo. Sets like this one that have no ToTable call keep their fixed names.
        /// </summary>
        public virtual DbSet<LG_001_ABUDGETPRD> LG_001_ABUDGETPRD { get; set; }
        public virtual DbSet<LG_001_ACCCODES> LG_001_ACCCODES { get; set; }
        public virtual DbSet<LG_001_ACCDISTTEMP> LG_001_ACCDISTTEMP { get; set; }
        public virtual DbSet<LG_001_ACCDISTTEMPLN> LG_001_ACCDISTTEMPLN { get; set; }
        public virtual DbSet<LG_001_ACTIVITYAMNT> LG_001_ACTIVITYAMNT { get; set; }
        public virtual DbSet<LG_001_ACTOVRHDDIST> LG_001_ACTOVRHDDIST { get; set; }
        public virtual DbSet<LG_001_ADDTAX> LG_001_ADDTAX { get; set; }
        public virtual DbSet<LG_001_ADDTAXLINE> LG_001_ADDTAXLINE { get; set; }
        public virtual DbSet<LG_001_ANBUDGET> LG_001_ANBUDGET { get; set; }
        public virtual DbSet<LG_001_ANBUDGETLN> LG_001_ANBUDGETLN { get; set; }
        public virtual DbSet<LG_001_ANBUDGETPRD> LG_001_ANBUDGETPRD { get; set; }
        public virtual DbSet<LG_001_APPPARAM> LG_001_APPPARAM { get; set; }
        public virtual DbSet<LG_001_APPROVEUSER> LG_001_APPROVEUSER { get; set; }
        public virtual DbSet<LG_001_ASCOND> LG_001_ASCOND { get; set; }
        public virtual DbSet<LG_001_AUTOCTEMPLATE> LG_001_AUTOCTEMPLATE { get; set; }
        public virtual DbSet<LG_001_AVGCURRS> LG_001_AVGCURRS { get; set; }
        /// <summary>
        /// BANKACC and BNCARD are re-pointed with FirmaNo only. BNCREDITCARD and BNCREPAYTR,
        /// declared with them, are not.
        /// </summary>
        public virtual DbSet<LG_001_BANKACC> LG_001_BANKACC { get; set; }
        public virtual DbSet<LG_001_BARCODETMP> LG_001_BARCODETMP { get; set; }
        public virtual DbSet<LG_001_BNCARD> LG_001_BNCARD { get; set; }
        public virtual DbSet<LG_001_BNCREDITCARD> LG_001_BNCREDITCARD { get; set; }
        public virtual DbSet<LG_001_BNCREPAYTR> LG_001_BNCREPAYTR { get; set; }
        /// <summary>
        /// BOMASTER and BOMLINE get FirmaNo-only names. BOMPARAM, BOMREVSN and BOMVRNTFORMULA have
        /// no ToTable call.
        /// </summary>
        public virtual DbSet<LG_001_BOMASTER> LG_001_BOMASTER { get; set; }
        public virtual DbSet<LG_001_BOMLINE> LG_001_BOMLINE { get; set; }
        public virtual DbSet<LG_001_BOMPARAM> LG_001_BOMPARAM { get; set; }
        public virtual DbSet<LG_001_BOMREVSN> LG_001_BOMREVSN { get; set; }
        public virtual DbSet<LG_001_BOMVRNTFORMULA> LG_001_BOMVRNTFORMULA { get; set; }
        /// <summary>
        /// CAMPAIGN and CMPGNLINE are both re-pointed with FirmaNo only, and so are the
        /// VW_001_KAMPANYA and VW_001_KAMPANYA_DETAY view sets. Campaign headers and lines
        /// therefore resolve against the same FirmaNo.
        /// </summary>
        public virtual DbSet<LG_001_CAMPAIGN> LG_001_CAMPAIGN { get; set; }
        public virtual DbSet<LG_001_CHANGELOG> LG_001_CHANGELOG { get; set; }
        public virtual DbSet<LG_001_CHARASGN> LG_001_CHARASGN { get; set; }
        public virtual DbSet<LG_001_CHARCODE> LG_001_CHARCODE { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_CHARSET. The CHARASGN, CHARCODE, CHARSETASGN and CHARVAL sets
        /// around it are not configured.
        /// </summary>
        public virtual DbSet<LG_001_CHARSET> LG_001_CHARSET { get; set; }
        public virtual DbSet<LG_001_CHARSETASGN> LG_001_CHARSETASGN { get; set; }
        public virtual DbSet<LG_001_CHARVAL> LG_001_CHARVAL { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_CLCARD with no DonemNo. With FirmaNo "001" and DonemNo "03",
        /// this set reads LG_001_CLCARD while LG_001_01_CLFLINE reads LG_001_03_CLFLINE.
        /// </summary>
        public virtual DbSet<LG_001_CLCARD> LG_001_CLCARD { get; set; }
        public virtual DbSet<LG_001_CLINTEL> LG_001_CLINTEL { get; set; }
        public virtual DbSet<LG_001_CMPGNLINE> LG_001_CMPGNLINE { get; set; }
        public virtual DbSet<LG_001_COMPANSEACC> LG_001_COMPANSEACC { get; set; }
        public virtual DbSet<LG_001_COPRDBOM> LG_001_COPRDBOM { get; set; }
        public virtual DbSet<LG_001_CRDACREF> LG_001_CRDACREF { get; set; }
        public virtual DbSet<LG_001_CREDITLETTERS> LG_001_CREDITLETTERS { get; set; }
        public virtual DbSet<LG_001_DECARDS> LG_001_DECARDS { get; set; }
        public virtual DbSet<LG_001_DEDUCTLIMITS> LG_001_DEDUCTLIMITS { get; set; }
        public virtual DbSet<LG_001_DEFNFLDSCARDV> LG_001_DEFNFLDSCARDV { get; set; }
        public virtual DbSet<LG_001_DISCPAYLINES> LG_001_DISCPAYLINES { get; set; }
        public virtual DbSet<LG_001_DISPLINE> LG_001_DISPLINE { get; set; }
        public virtual DbSet<LG_001_DISPLINECOST> LG_001_DISPLINECOST { get; set; }
        public virtual DbSet<LG_001_DISTLINE> LG_001_DISTLINE { get; set; }
        public virtual DbSet<LG_001_DISTLIST> LG_001_DISTLIST { get; set; }
        public virtual DbSet<LG_001_DISTROUTING> LG_001_DISTROUTING { get; set; }
        public virtual DbSet<LG_001_DISTROUTLINE> LG_001_DISTROUTLINE { get; set; }
        public virtual DbSet<LG_001_DISTTEMP> LG_001_DISTTEMP { get; set; }
        public virtual DbSet<LG_001_DISTVEHICLE> LG_001_DISTVEHICLE { get; set; }
        public virtual DbSet<LG_001_DIVAMAIN> LG_001_DIVAMAIN { get; set; }
        public virtual DbSet<LG_001_DSPLNOPCMPPG> LG_001_DSPLNOPCMPPG { get; set; }
        public virtual DbSet<LG_001_EBOOKINFO> LG_001_EBOOKINFO { get; set; }
        public virtual DbSet<LG_001_EBOOKPARAMS> LG_001_EBOOKPARAMS { get; set; }
        public virtual DbSet<LG_001_EMCENTER> LG_001_EMCENTER { get; set; }
        public virtual DbSet<LG_001_EMGRPASS> LG_001_EMGRPASS { get; set; }
        public virtual DbSet<LG_001_EMPGROUP> LG_001_EMPGROUP { get; set; }
        public virtual DbSet<LG_001_EMPLOYEE> LG_001_EMPLOYEE { get; set; }
        public virtual DbSet<LG_001_EMUHACC> LG_001_EMUHACC { get; set; }
        public virtual DbSet<LG_001_EMUHACCSUBACCASGN> LG_001_EMUHACCSUBACCASGN { get; set; }
        public virtual DbSet<LG_001_ENGCLINE> LG_001_ENGCLINE { get; set; }
        public virtual DbSet<LG_001_EXCEPT> LG_001_EXCEPT { get; set; }
        public virtual DbSet<LG_001_EXIMBUSTYP> LG_001_EXIMBUSTYP { get; set; }
        public virtual DbSet<LG_001_EXPCREDITCRD> LG_001_EXPCREDITCRD { get; set; }
        public virtual DbSet<LG_001_EXPCREDITLN> LG_001_EXPCREDITLN { get; set; }
        public virtual DbSet<LG_001_FAANNCOST> LG_001_FAANNCOST { get; set; }
        public virtual DbSet<LG_001_FAEXPENSE> LG_001_FAEXPENSE { get; set; }
        public virtual DbSet<LG_001_FAPRODNUMS> LG_001_FAPRODNUMS { get; set; }
        public virtual DbSet<LG_001_FAREGIST> LG_001_FAREGIST { get; set; }
        public virtual DbSet<LG_001_FAREGNEWVALUE> LG_001_FAREGNEWVALUE { get; set; }
        public virtual DbSet<LG_001_FATRANS> LG_001_FATRANS { get; set; }
        public virtual DbSet<LG_001_FAYEAR> LG_001_FAYEAR { get; set; }
        public virtual DbSet<LG_001_FAYEARSTOP> LG_001_FAYEARSTOP { get; set; }
        public virtual DbSet<LG_001_FICHESTATUS> LG_001_FICHESTATUS { get; set; }
        public virtual DbSet<LG_001_FINTABLEITEM> LG_001_FINTABLEITEM { get; set; }
        public virtual DbSet<LG_001_FINTBLHEADER> LG_001_FINTBLHEADER { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_FIRMDOC. The LG_FIRMDOC set further down has no number in its
        /// name, has no ToTable call and is a separate entity.
        /// </summary>
        public virtual DbSet<LG_001_FIRMDOC> LG_001_FIRMDOC { get; set; }
        public virtual DbSet<LG_001_FRMPRDPARAM> LG_001_FRMPRDPARAM { get; set; }
        public virtual DbSet<LG_001_GAUGPARAM> LG_001_GAUGPARAM { get; set; }
        public virtual DbSet<LG_001_GENMODP> LG_001_GENMODP { get; set; }
        public virtual DbSet<LG_001_GERMANYDEF> LG_001_GERMANYDEF { get; set; }
        public virtual DbSet<LG_001_GLASSGN> LG_001_GLASSGN { get; set; }
        public virtual DbSet<LG_001_GLCONNFILT> LG_001_GLCONNFILT { get; set; }
        public virtual DbSet<LG_001_GUARANTEELINE> LG_001_GUARANTEELINE { get; set; }
        public virtual DbSet<LG_001_HISTORY> LG_001_HISTORY { get; set; }
        public virtual DbSet<LG_001_INVDEF> LG_001_INVDEF { get; set; }
        public virtual DbSet<LG_001_ITEMCATEGORY> LG_001_ITEMCATEGORY { get; set; }
        public virtual DbSet<LG_001_ITEMCATEGORYLINE> LG_001_ITEMCATEGORYLINE { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_ITEMS, as are ITEMSUBS and ITMUNITA. ITMBOMAS, ITMCLSAS and
        /// the other ITM sets here are not.
        /// </summary>
        public virtual DbSet<LG_001_ITEMS> LG_001_ITEMS { get; set; }
        public virtual DbSet<LG_001_ITEMSUBS> LG_001_ITEMSUBS { get; set; }
        public virtual DbSet<LG_001_ITMBOMAS> LG_001_ITMBOMAS { get; set; }
        public virtual DbSet<LG_001_ITMCLSAS> LG_001_ITMCLSAS { get; set; }
        public virtual DbSet<LG_001_ITMFACTP> LG_001_ITMFACTP { get; set; }
        public virtual DbSet<LG_001_ITMLVLTMP> LG_001_ITMLVLTMP { get; set; }
        public virtual DbSet<LG_001_ITMLVLTMPLN> LG_001_ITMLVLTMPLN { get; set; }
        public virtual DbSet<LG_001_ITMUNITA> LG_001_ITMUNITA { get; set; }
        public virtual DbSet<LG_001_ITMWSDEF> LG_001_ITMWSDEF { get; set; }
        /// <summary>
        /// Re-pointed with FirmaNo only, while the KSLINES tables and views use FirmaNo and
        /// DonemNo.
        /// </summary>
        public virtual DbSet<LG_001_KSCARD> LG_001_KSCARD { get; set; }
        public virtual DbSet<LG_001_LABORREQ> LG_001_LABORREQ { get; set; }
        public virtual DbSet<LG_001_LEASINGPAYMENTS> LG_001_LEASINGPAYMENTS { get; set; }
        public virtual DbSet<LG_001_LEASINGPAYMENTSLNS> LG_001_LEASINGPAYMENTSLNS { get; set; }
        public virtual DbSet<LG_001_LEASINGREG> LG_001_LEASINGREG { get; set; }
        public virtual DbSet<LG_001_LEASINGREGLN> LG_001_LEASINGREGLN { get; set; }
        public virtual DbSet<LG_001_LNGEXCSETS> LG_001_LNGEXCSETS { get; set; }
        public virtual DbSet<LG_001_LNOPASGN> LG_001_LNOPASGN { get; set; }
        public virtual DbSet<LG_001_LOCATION> LG_001_LOCATION { get; set; }
        public virtual DbSet<LG_001_LOCATIONSFOR> LG_001_LOCATIONSFOR { get; set; }
        public virtual DbSet<LG_001_LOGREP> LG_001_LOGREP { get; set; }
        public virtual DbSet<LG_001_MAINTANENCELINE> LG_001_MAINTANENCELINE { get; set; }
        /// <summary>
        /// MARK is re-pointed with FirmaNo only. MARKET, declared next, is not configured.
        /// </summary>
        public virtual DbSet<LG_001_MARK> LG_001_MARK { get; set; }
        public virtual DbSet<LG_001_MARKET> LG_001_MARKET { get; set; }
        public virtual DbSet<LG_001_MBLINFOGROUP> LG_001_MBLINFOGROUP { get; set; }
        public virtual DbSet<LG_001_MBLINFOUSER> LG_001_MBLINFOUSER { get; set; }
        public virtual DbSet<LG_001_MBLINFUSRGRPLN> LG_001_MBLINFUSRGRPLN { get; set; }
        public virtual DbSet<LG_001_MBSCRMRELF> LG_001_MBSCRMRELF { get; set; }
        public virtual DbSet<LG_001_MOBILEASSET> LG_001_MOBILEASSET { get; set; }
        public virtual DbSet<LG_001_MRPHEAD> LG_001_MRPHEAD { get; set; }
        public virtual DbSet<LG_001_MRPITEM> LG_001_MRPITEM { get; set; }
        public virtual DbSet<LG_001_MRPITEMCHG> LG_001_MRPITEMCHG { get; set; }
        public virtual DbSet<LG_001_MRPLINE> LG_001_MRPLINE { get; set; }
        public virtual DbSet<LG_001_MRPPEGGING> LG_001_MRPPEGGING { get; set; }
        public virtual DbSet<LG_001_MRPPROPOSAL> LG_001_MRPPROPOSAL { get; set; }
        public virtual DbSet<LG_001_MSGTEMPLATE> LG_001_MSGTEMPLATE { get; set; }
        public virtual DbSet<LG_001_OCCUPATION> LG_001_OCCUPATION { get; set; }
        public virtual DbSet<LG_001_OFFFCEXCH> LG_001_OFFFCEXCH { get; set; }
        public virtual DbSet<LG_001_OFFLINEEXCH> LG_001_OFFLINEEXCH { get; set; }
        public virtual DbSet<LG_001_OPATTASG> LG_001_OPATTASG { get; set; }
        public virtual DbSet<LG_001_OPERTION> LG_001_OPERTION { get; set; }
        public virtual DbSet<LG_001_OPREQACTIVITY> LG_001_OPREQACTIVITY { get; set; }
        public virtual DbSet<LG_001_OPRTREQ> LG_001_OPRTREQ { get; set; }
        public virtual DbSet<LG_001_OVERHEADS> LG_001_OVERHEADS { get; set; }
        public virtual DbSet<LG_001_OVHCDISTRATE> LG_001_OVHCDISTRATE { get; set; }
        public virtual DbSet<LG_001_OVHDTRANS> LG_001_OVHDTRANS { get; set; }
        public virtual DbSet<LG_001_OVRHDACCREF> LG_001_OVRHDACCREF { get; set; }
        public virtual DbSet<LG_001_OVRHDCENTER> LG_001_OVRHDCENTER { get; set; }
        public virtual DbSet<LG_001_OVRHDCENTERLN> LG_001_OVRHDCENTERLN { get; set; }
        public virtual DbSet<LG_001_PARAMASGN> LG_001_PARAMASGN { get; set; }
        public virtual DbSet<LG_001_PAYLINES> LG_001_PAYLINES { get; set; }
        public virtual DbSet<LG_001_PAYPLANS> LG_001_PAYPLANS { get; set; }
        public virtual DbSet<LG_001_PEGGING> LG_001_PEGGING { get; set; }
        public virtual DbSet<LG_001_PERFTEST> LG_001_PERFTEST { get; set; }
        public virtual DbSet<LG_001_POACCREF> LG_001_POACCREF { get; set; }
        public virtual DbSet<LG_001_POLINE> LG_001_POLINE { get; set; }
        public virtual DbSet<LG_001_PRCARDS> LG_001_PRCARDS { get; set; }
        /// <summary>
        /// PRCLIST and PRCLSTDIV are re-pointed with FirmaNo only. The VW_001_PRCLIST view set at
        /// the top of the class uses the same FirmaNo-only pattern.
        /// </summary>
        public virtual DbSet<LG_001_PRCLIST> LG_001_PRCLIST { get; set; }
        public virtual DbSet<LG_001_PRCLSTDIV> LG_001_PRCLSTDIV { get; set; }
        public virtual DbSet<LG_001_PREVDISPLINE> LG_001_PREVDISPLINE { get; set; }
        public virtual DbSet<LG_001_PRODORD> LG_001_PRODORD { get; set; }
        public virtual DbSet<LG_001_PRODUCTLINE> LG_001_PRODUCTLINE { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_PROJECT.
        /// </summary>
        public virtual DbSet<LG_001_PROJECT> LG_001_PROJECT { get; set; }
        public virtual DbSet<LG_001_PRVOPASG> LG_001_PRVOPASG { get; set; }
        public virtual DbSet<LG_001_PURCHOFFER> LG_001_PURCHOFFER { get; set; }
        public virtual DbSet<LG_001_PURCHOFFERLN> LG_001_PURCHOFFERLN { get; set; }
        public virtual DbSet<LG_001_QASGN> LG_001_QASGN { get; set; }
        public virtual DbSet<LG_001_QCLVAL> LG_001_QCLVAL { get; set; }
        public virtual DbSet<LG_001_QCSET> LG_001_QCSET { get; set; }
        public virtual DbSet<LG_001_QCSLINE> LG_001_QCSLINE { get; set; }
        public virtual DbSet<LG_001_RECKEEPING> LG_001_RECKEEPING { get; set; }
        public virtual DbSet<LG_001_REFLECT> LG_001_REFLECT { get; set; }
        public virtual DbSet<LG_001_REFLECTTRANS> LG_001_REFLECTTRANS { get; set; }
        public virtual DbSet<LG_001_RELATEDDOCS> LG_001_RELATEDDOCS { get; set; }
        public virtual DbSet<LG_001_REPAYPLAN> LG_001_REPAYPLAN { get; set; }
        public virtual DbSet<LG_001_REPAYPLANS> LG_001_REPAYPLANS { get; set; }
        public virtual DbSet<LG_001_REPAYPLANSLN> LG_001_REPAYPLANSLN { get; set; }
        public virtual DbSet<LG_001_RETTAXPEGG> LG_001_RETTAXPEGG { get; set; }
        public virtual DbSet<LG_001_ROUTE> LG_001_ROUTE { get; set; }
        public virtual DbSet<LG_001_ROUTETRS> LG_001_ROUTETRS { get; set; }
        public virtual DbSet<LG_001_ROUTING> LG_001_ROUTING { get; set; }
        public virtual DbSet<LG_001_RTNGLINE> LG_001_RTNGLINE { get; set; }
        public virtual DbSet<LG_001_SELCHVAL> LG_001_SELCHVAL { get; set; }
        public virtual DbSet<LG_001_SHFTASGN> LG_001_SHFTASGN { get; set; }
        public virtual DbSet<LG_001_SHFTTIME> LG_001_SHFTTIME { get; set; }
        public virtual DbSet<LG_001_SHIFT> LG_001_SHIFT { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_SHIPINFO. The VW_001_SHIPINFO view set uses the same
        /// FirmaNo-only pattern.
        /// </summary>
        public virtual DbSet<LG_001_SHIPINFO> LG_001_SHIPINFO { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_SLSCLREL. It is a different entity from LG_SLSCLREL further
        /// down, which has no number and no ToTable call.
        /// </summary>
        public virtual DbSet<LG_001_SLSCLREL> LG_001_SLSCLREL { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_SPECODES.
        /// </summary>
        public virtual DbSet<LG_001_SPECODES> LG_001_SPECODES { get; set; }
        public virtual DbSet<LG_001_SPEVALLNSCORE> LG_001_SPEVALLNSCORE { get; set; }
        public virtual DbSet<LG_001_SRVCARD> LG_001_SRVCARD { get; set; }
        public virtual DbSet<LG_001_SRVUNITA> LG_001_SRVUNITA { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_STCOMPLN.
        /// </summary>
        public virtual DbSet<LG_001_STCOMPLN> LG_001_STCOMPLN { get; set; }
        public virtual DbSet<LG_001_STDBOMCOST> LG_001_STDBOMCOST { get; set; }
        public virtual DbSet<LG_001_STDCOST> LG_001_STDCOST { get; set; }
        public virtual DbSet<LG_001_STDCOSTPERIOD> LG_001_STDCOSTPERIOD { get; set; }
        public virtual DbSet<LG_001_STDUNITCOST> LG_001_STDUNITCOST { get; set; }
        public virtual DbSet<LG_001_STOPASGN> LG_001_STOPASGN { get; set; }
        public virtual DbSet<LG_001_STOPCAUSE> LG_001_STOPCAUSE { get; set; }
        public virtual DbSet<LG_001_STOPTRANS> LG_001_STOPTRANS { get; set; }
        public virtual DbSet<LG_001_SUPPASGN> LG_001_SUPPASGN { get; set; }
        public virtual DbSet<LG_001_SUPPCRSET> LG_001_SUPPCRSET { get; set; }
        public virtual DbSet<LG_001_SUPPCRSETLN> LG_001_SUPPCRSETLN { get; set; }
        public virtual DbSet<LG_001_SUPPCRSETSUB> LG_001_SUPPCRSETSUB { get; set; }
        public virtual DbSet<LG_001_SUPPEVALCR> LG_001_SUPPEVALCR { get; set; }
        public virtual DbSet<LG_001_SUPPEVALCRLN> LG_001_SUPPEVALCRLN { get; set; }
        public virtual DbSet<LG_001_SUPPEVALFICHE> LG_001_SUPPEVALFICHE { get; set; }
        public virtual DbSet<LG_001_SUPPEVALTRANS> LG_001_SUPPEVALTRANS { get; set; }
        public virtual DbSet<LG_001_SUPPEVALTRSET> LG_001_SUPPEVALTRSET { get; set; }
        public virtual DbSet<LG_001_SUPPEVALTRSUB> LG_001_SUPPEVALTRSUB { get; set; }
        public virtual DbSet<LG_001_TARGETS> LG_001_TARGETS { get; set; }
        public virtual DbSet<LG_001_TAXDECLHDR> LG_001_TAXDECLHDR { get; set; }
        public virtual DbSet<LG_001_TAXDECLLINE> LG_001_TAXDECLLINE { get; set; }
        public virtual DbSet<LG_001_TAXDECLLINEACC> LG_001_TAXDECLLINEACC { get; set; }
        public virtual DbSet<LG_001_TOOLREQ> LG_001_TOOLREQ { get; set; }
        public virtual DbSet<LG_001_TRADGRPAYPLANCON> LG_001_TRADGRPAYPLANCON { get; set; }
        public virtual DbSet<LG_001_TRGPAR> LG_001_TRGPAR { get; set; }
        public virtual DbSet<LG_001_TSKSHELN> LG_001_TSKSHELN { get; set; }
        /// <summary>
        /// UNITBARCODE, UNITSETF and UNITSETL are re-pointed with FirmaNo only. UNITSETC, declared
        /// with them, is not configured.
        /// </summary>
        public virtual DbSet<LG_001_UNITBARCODE> LG_001_UNITBARCODE { get; set; }
        public virtual DbSet<LG_001_UNITSETC> LG_001_UNITSETC { get; set; }
        public virtual DbSet<LG_001_UNITSETF> LG_001_UNITSETF { get; set; }
        public virtual DbSet<LG_001_UNITSETL> LG_001_UNITSETL { get; set; }
        public virtual DbSet<LG_001_UTILINVMTCH> LG_001_UTILINVMTCH { get; set; }
        public virtual DbSet<LG_001_UTILINVMTCHLN> LG_001_UTILINVMTCHLN { get; set; }
        public virtual DbSet<LG_001_VARIANT> LG_001_VARIANT { get; set; }
        public virtual DbSet<LG_001_VEHICLECLSHIP> LG_001_VEHICLECLSHIP { get; set; }
        public virtual DbSet<LG_001_VEHICLEWHOUSE> LG_001_VEHICLEWHOUSE { get; set; }
        /// <summary>
        /// Re-pointed to LG_{FirmaNo}_VRNTCHARASGN. VRNTGENERICINF next to it is not.
        /// </summary>
        public virtual DbSet<LG_001_VRNTCHARASGN> LG_001_VRNTCHARASGN { get; set; }
        public virtual DbSet<LG_001_VRNTGENERICINF> LG_001_VRNTGENERICINF { get; set; }
        public virtual DbSet<LG_001_WFLOWROLE> LG_001_WFLOWROLE { get; set; }
        public virtual DbSet<LG_001_WFLOWROLELN> LG_001_WFLOWROLELN { get; set; }
        public virtual DbSet<LG_001_WFTASK> LG_001_WFTASK { get; set; }
        public virtual DbSet<LG_001_WFTASKPER> LG_001_WFTASKPER { get; set; }
        public virtual DbSet<LG_001_WHLIST> LG_001_WHLIST { get; set; }
        public virtual DbSet<LG_001_WORKDAY> LG_001_WORKDAY { get; set; }
        public virtual DbSet<LG_001_WORKFLOWCARD> LG_001_WORKFLOWCARD { get; set; }
        public virtual DbSet<LG_001_WORKFLOWLINE> LG_001_WORKFLOWLINE { get; set; }
        public virtual DbSet<LG_001_WORKSTAT> LG_001_WORKSTAT { get; set; }
        public virtual DbSet<LG_001_WSATTASG> LG_001_WSATTASG { get; set; }
        public virtual DbSet<LG_001_WSATTVAS> LG_001_WSATTVAS { get; set; }
        public virtual DbSet<LG_001_WSCHCODE> LG_001_WSCHCODE { get; set; }
        public virtual DbSet<LG_001_WSCHVAL> LG_001_WSCHVAL { get; set; }
        public virtual DbSet<LG_001_WSGRPASS> LG_001_WSGRPASS { get; set; }
        public virtual DbSet<LG_001_WSGRPF> LG_001_WSGRPF { get; set; }
        public virtual DbSet<LG_001_WSOVHCASGN> LG_001_WSOVHCASGN { get; set; }
        public virtual DbSet<LG_001_WSTATPART> LG_001_WSTATPART { get; set; }
        /// <summary>
        /// The LG_ sets with no number start here. Of these, only LG_SLSMAN is given a ToTable
        /// call, and that call uses a literal name, so none of them varies with firmaConfig.
        /// </summary>
        public virtual DbSet<LG_ACTPEPL> LG_ACTPEPL { get; set; }
        public virtual DbSet<LG_CATEGLISTS> LG_CATEGLISTS { get; set; }
        public virtual DbSet<LG_CNTSLSMASG> LG_CNTSLSMASG { get; set; }
        public virtual DbSet<LG_CONTACTS> LG_CONTACTS { get; set; }
        public virtual DbSet<LG_CONTSPECDAYS> LG_CONTSPECDAYS { get; set; }
        public virtual DbSet<LG_CSTVND> LG_CSTVND { get; set; }
        public virtual DbSet<LG_CVARPASG> LG_CVARPASG { get; set; }
        public virtual DbSet<LG_CVINDASG> LG_CVINDASG { get; set; }
        public virtual DbSet<LG_FIRMDOC> LG_FIRMDOC { get; set; }
        public virtual DbSet<LG_HISTORY> LG_HISTORY { get; set; }
        public virtual DbSet<LG_INDUSTRY> LG_INDUSTRY { get; set; }
        /// <summary>
        /// LG_NTLCK_000 and LG_NTLCK_001 are separate entity types with their own fixed mappings.
        /// Neither follows FirmaNo.
        /// </summary>
        public virtual DbSet<LG_NTLCK_000> LG_NTLCK_000 { get; set; }
        public virtual DbSet<LG_NTLCK_001> LG_NTLCK_001 { get; set; }
        public virtual DbSet<LG_SATI> LG_SATI { get; set; }
        public virtual DbSet<LG_SATIFILTER> LG_SATIFILTER { get; set; }
        public virtual DbSet<LG_SLSACTIV> LG_SLSACTIV { get; set; }
        public virtual DbSet<LG_SLSCLREL> LG_SLSCLREL { get; set; }
        public virtual DbSet<LG_SLSFILES> LG_SLSFILES { get; set; }
        /// <summary>
        /// OnModelCreating maps this entity to the literal name LG_SLSMAN, so every FirmaNo reads
        /// the same object. The call fixes the name explicitly, taking precedence over any
        /// attribute on the class.
        /// </summary>
        public virtual DbSet<LG_SLSMAN> LG_SLSMAN { get; set; }
        public virtual DbSet<LG_SLSOHISTORY> LG_SLSOHISTORY { get; set; }
        public virtual DbSet<LG_SLSOPPOR> LG_SLSOPPOR { get; set; }
        public virtual DbSet<LG_USAGESTAT> LG_USAGESTAT { get; set; }
        /// <summary>
        /// The MMX_ sets with no number are not configured in OnModelCreating. Unlike the MMX_001_
        /// and MMX_001_01_ sets mapped there, they read the same objects for every FirmaNo.
        /// </summary>
        public virtual DbSet<MMX_CLIENT> MMX_CLIENT { get; set; }
        public virtual DbSet<MMX_CLIENT_SYNC> MMX_CLIENT_SYNC { get; set; }
        public virtual DbSet<MMX_CURRENCY_TYPE> MMX_CURRENCY_TYPE { get; set; }
        public virtual DbSet<MMX_APPOINTMENTS> MMX_APPOINTMENTS { get; set; }
        public virtual DbSet<MMX_APPOINTMENTS_RESOURCES> MMX_APPOINTMENTS_RESOURCES { get; set; }
        /// <summary>
        /// No ToTable call is made for this entity, so its name comes from the class mapping.
        /// </summary>
        public virtual DbSet<PUN_PK_MAPPING> PUN_PK_MAPPING { get; set; }
        /// <summary>
        /// The LV_ sets begin here. Of the LV_001_01_ ones, OnModelCreating re-points only CLCARD,
        /// CLFLINE, STLINE, ORFLINE and STINVTOT, each to "LV_" + FirmaNo + "_" + DonemNo + "_" +
        /// suffix. The others keep fixed names.
        /// </summary>
        public virtual DbSet<LV_001_01_BNFLINE> LV_001_01_BNFLINE { get; set; }
        public virtual DbSet<LV_001_01_CLCARD> LV_001_01_CLCARD { get; set; }
        public virtual DbSet<LV_001_01_CLEKSTRE> LV_001_01_CLEKSTRE { get; set; }
        public virtual DbSet<LV_001_01_CLFLINE> LV_001_01_CLFLINE { get; set; }
        public virtual DbSet<LV_001_01_CLTOTFIL> LV_001_01_CLTOTFIL { get; set; }
        public virtual DbSet<LV_001_01_CSCARD> LV_001_01_CSCARD { get; set; }
        public virtual DbSet<LV_001_01_EMUHTOT> LV_001_01_EMUHTOT { get; set; }
        public virtual DbSet<LV_001_01_GNTOTCL> LV_001_01_GNTOTCL { get; set; }
        public virtual DbSet<LV_001_01_GNTOTST> LV_001_01_GNTOTST { get; set; }
        public virtual DbSet<LV_001_01_GNTOTVRNT> LV_001_01_GNTOTVRNT { get; set; }
        public virtual DbSet<LV_001_01_ORFLINE> LV_001_01_ORFLINE { get; set; }
        public virtual DbSet<LV_001_01_SRVNUMS> LV_001_01_SRVNUMS { get; set; }
        public virtual DbSet<LV_001_01_SRVTOT> LV_001_01_SRVTOT { get; set; }
        public virtual DbSet<LV_001_01_STINVENS> LV_001_01_STINVENS { get; set; }
        public virtual DbSet<LV_001_01_STINVTOT> LV_001_01_STINVTOT { get; set; }
        /// <summary>
        /// The STINVTOT_V1 to STINVTOT_V5 sets are not configured, so only LV_001_01_STINVTOT above
        /// follows FirmaNo and DonemNo.
        /// </summary>
        public virtual DbSet<LV_001_01_STINVTOT_V1> LV_001_01_STINVTOT_V1 { get; set; }
        public virtual DbSet<LV_001_01_STINVTOT_V2> LV_001_01_STINVTOT_V2 { get; set; }
        public virtual DbSet<LV_001_01_STINVTOT_V3> LV_001_01_STINVTOT_V3 { get; set; }
        public virtual DbSet<LV_001_01_STINVTOT_V4> LV_001_01_STINVTOT_V4 { get; set; }
        public virtual DbSet<LV_001_01_STINVTOT_V5> LV_001_01_STINVTOT_V5 { get; set; }
        public virtual DbSet<LV_001_01_STLINE> LV_001_01_STLINE { get; set; }
        public virtual DbSet<LV_001_01_TRDGRP> LV_001_01_TRDGRP { get; set; }
        public virtual DbSet<LV_001_01_VRNTINVENS> LV_001_01_VRNTINVENS { get; set; }
        public virtual DbSet<LV_001_01_VRNTINVTOT> LV_001_01_VRNTINVTOT { get; set; }
        /// <summary>
        /// It has no ToTable call, unlike LV_001_01_CLCARD, which reads
        /// LV_{FirmaNo}_{DonemNo}_CLCARD. The two sets can therefore point at unrelated objects
        /// once FirmaNo changes.
        /// </summary>
        public virtual DbSet<LV_001_CLCARD> LV_001_CLCARD { get; set; }
        public virtual DbSet<LV_001_ORDER_ITEMS> LV_001_ORDER_ITEMS { get; set; }
        public virtual DbSet<LV_001_ORDER_SERVICE> LV_001_ORDER_SERVICE { get; set; }
        /// <summary>
        /// The VW_ sets without numbers, such as this one, VW_STLINE and VW_CLIENT_GEPOS, have no
        /// ToTable call and keep their fixed names.
        /// </summary>
        public virtual DbSet<VW_CLCARD_BASIC> VW_CLCARD_BASIC { get; set; }
        public virtual DbSet<VW_001_01_ORFLINE> VW_001_01_ORFLINE { get; set; }
        public virtual DbSet<VW_STLINE> VW_STLINE { get; set; }
        /// <summary>
        /// The MMX_APPOINTMENTS sets and the VW_MMX_APPOINTMENTS_CLCARD view set are not
        /// configured, so they do not follow firmaConfig.
        /// </summary>
        public virtual DbSet<MMX_APPOINTMENTS_CLCARD> MMX_APPOINTMENTS_CLCARD { get; set; }
        public virtual DbSet<VW_MMX_APPOINTMENTS_CLCARD> VW_MMX_APPOINTMENTS_CLCARD { get; set; }
        public virtual DbSet<MMX_AUTH> MMX_AUTH { get; set; }
        public virtual DbSet<MMX_AUTH_COLUMNS> MMX_AUTH_COLUMNS { get; set; }
        public virtual DbSet<MMX_AUTH_TABLE> MMX_AUTH_TABLE { get; set; }
        public virtual DbSet<MMX_CLCARD_LOCATION> MMX_CLCARD_LOCATION { get; set; }
        public virtual DbSet<MMX_CLIENT_COLUMN_AUTH> MMX_CLIENT_COLUMN_AUTH { get; set; }
        public virtual DbSet<MMX_CLIENT_LOCATION> MMX_CLIENT_LOCATION { get; set; }
        public virtual DbSet<MMX_CLIENT_PAGE_AUTH> MMX_CLIENT_PAGE_AUTH { get; set; }
        public virtual DbSet<MMX_GROUP> MMX_GROUP { get; set; }
        public virtual DbSet<MMX_GROUP_TYPE> MMX_GROUP_TYPE { get; set; }
        public virtual DbSet<MMX_PAGE> MMX_PAGE { get; set; }
        public virtual DbSet<MMX_PRINTDESIGN> MMX_PRINTDESIGN { get; set; }
        public virtual DbSet<MMX_IMAGE> MMX_IMAGE { get; set; }
        public virtual DbSet<MMX_CLCARD_VISITOR> MMX_CLCARD_VISITOR { get; set; }
        public virtual DbSet<MMX_CLCARD_VISITOR_DETAIL> MMX_CLCARD_VISITOR_DETAIL { get; set; }
        public virtual DbSet<MMX_VISIT_TEMP_DETAIL> MMX_VISIT_TEMP_DETAIL { get; set; }
        public virtual DbSet<MMX_VISIT_TEMP_TITLE> MMX_VISIT_TEMP_TITLE { get; set; }
        /// <summary>
        /// The ZEN_ sets without numbers are not configured. Only the ZEN_VW_001…, ZEN_VW_001_01…
        /// and ZEN_001_01… types get names built from firmaConfig.
        /// </summary>
        public virtual DbSet<ZEN_TUP_GAZ_KULLANIM> ZEN_TUP_GAZ_KULLANIM { get; set; }
        public virtual DbSet<ZEN_TUP_KIMLIK_KARTI> ZEN_TUP_KIMLIK_KARTI { get; set; }
        public virtual DbSet<ZEN_TUP_YASAM_DONGUSU> ZEN_TUP_YASAM_DONGUSU { get; set; }
        /// <summary>
        /// Re-pointed to "ZEN_VW_" + FirmaNo + "_" + DonemNo + "_TUP_YASAM_DONGUSU". With FirmaNo
        /// "002" and DonemNo "05" the set reads ZEN_VW_002_05_TUP_YASAM_DONGUSU.
        /// </summary>
        public virtual DbSet<ZEN_VW_001_01_TUP_YASAM_DONGUSU> ZEN_VW_001_01_TUP_YASAM_DONGUSU { get; set; }
        public virtual DbSet<ZEN_SBT_TUP_HAREKET> ZEN_SBT_TUP_HAREKET { get; set; }
        public virtual DbSet<ZEN_TUP_DOLUM_ISLEM> ZEN_TUP_DOLUM_ISLEM { get; set; }
        /// <summary>
        /// Both MV_RPR_001_01_ sets are re-pointed to "MV_RPR_" + FirmaNo + "_" + DonemNo + "_" +
        /// suffix. The MV_RPR_000_SYSLOG set just below has no ToTable call, so it keeps its fixed
        /// name for every FirmaNo.
        /// </summary>
        public virtual DbSet<MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI> MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI { get; set; }
        public virtual DbSet<MV_RPR_001_01_MIND_VADE_RAPORU> MV_RPR_001_01_MIND_VADE_RAPORU { get; set; }
        public virtual DbSet<MV_RPR_000_SYSLOG> MV_RPR_000_SYSLOG { get; set; }
        public virtual DbSet<ZEN_TUP_TORSARO_SERI> ZEN_TUP_TORSARO_SERI { get; set; }
        /// <summary>
        /// Re-pointed to VW_{FirmaNo}_{DonemNo}_ORFICHE, just as LG_001_01_ORFICHE is re-pointed to
        /// the LG_ object. The table and view sets therefore move together.
        /// </summary>
        public virtual DbSet<VW_001_01_ORFICHE> VW_001_01_ORFICHE { get; set; }
        public virtual DbSet<VW_001_01_STLINE> VW_001_01_STLINE { get; set; }
        public virtual DbSet<VW_001_01_HAREKETI_OLMAYAN_SIPARISLER> VW_001_01_HAREKETI_OLMAYAN_SIPARISLER { get; set; }
        public virtual DbSet<VW_001_01_CSCARD> VW_001_01_CSCARD { get; set; }
        public virtual DbSet<VW_001_01_KSLINES> VW_001_01_KSLINES { get; set; }
        public virtual DbSet<VW_001_01_STLINE_DETAILS> VW_001_01_STLINE_DETAILS { get; set; }
        public virtual DbSet<MMX_EXCOLUMNS> MMX_EXCOLUMNS { get; set; }
        /// <summary>
        /// IKINCIEL_LISTE, STLINE_V2, STLINE and STLINE_DETAILS are all re-pointed with FirmaNo and
        /// DonemNo, while VW_001_KSCARD just below gets FirmaNo only.
        /// </summary>
        public virtual DbSet<VW_001_01_IKINCIEL_LISTE> VW_001_01_IKINCIEL_LISTE { get; set; }
        public virtual DbSet<VW_001_01_STLINE_V2> VW_001_01_STLINE_V2 { get; set; }
        public virtual DbSet<VW_001_KSCARD> VW_001_KSCARD { get; set; }
        public virtual DbSet<ZEN_VW_TYD_OZET_RAPOR> ZEN_VW_TYD_OZET_RAPOR { get; set; }
        public virtual DbSet<MMX_TMP_ITEMS> MMX_TMP_ITEMS { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_KIMLIK_KARTI> ZEN_VW_001_01_TUP_KIMLIK_KARTI { get; set; }
        /// <summary>
        /// The MIVENOR_ sets are not configured in OnModelCreating, and neither are the
        /// MMX_TMP_ITEMS and ZEN_VW_TYD_OZET_RAPOR sets just above them.
        /// </summary>
        public virtual DbSet<MIVENOR_TBL_STOKKARTI> MIVENOR_TBL_STOKKARTI { get; set; }
        public virtual DbSet<MIVENOR_TBL_TKK> MIVENOR_TBL_TKK { get; set; }
        public virtual DbSet<MIVENOR_TKK_ORJ> MIVENOR_TKK_ORJ { get; set; }
        public virtual DbSet<MIVENOR_TKK_ORJ_EK> MIVENOR_TKK_ORJ_EK { get; set; }
        public virtual DbSet<MIVENOR_VW_TUP_KIMLIK_KARTI> MIVENOR_VW_TUP_KIMLIK_KARTI { get; set; }
        /// <summary>
        /// VW_001_ITEMS and VW_001_URUN_OZELLIKLERI are re-pointed with FirmaNo only.
        /// VW_001_ITEMS_SPECODE and VW_001_ITEMS_PRICE are not.
        /// </summary>
        public virtual DbSet<VW_001_ITEMS> VW_001_ITEMS { get; set; }
        public virtual DbSet<VW_001_URUN_OZELLIKLERI> VW_001_URUN_OZELLIKLERI { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_DEPO_DURUMLARI> ZEN_VW_001_01_TUP_DEPO_DURUMLARI { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_KIRA> ZEN_VW_001_01_TUP_KIRA { get; set; }
        public virtual DbSet<VW_001_ITEMS_SPECODE> VW_001_ITEMS_SPECODE { get; set; }
        public virtual DbSet<VW_001_ITEMS_PRICE> VW_001_ITEMS_PRICE { get; set; }
        /// <summary>
        /// VW_001_01_BA_BS, VW_001_BOM_LINE and VW_001_01_URETIM_RAPORU are configured. The first
        /// and last get FirmaNo and DonemNo, and the middle one gets FirmaNo only.
        /// </summary>
        public virtual DbSet<VW_001_01_BA_BS> VW_001_01_BA_BS { get; set; }
        public virtual DbSet<VW_001_BOM_LINE> VW_001_BOM_LINE { get; set; }
        public virtual DbSet<VW_001_01_URETIM_RAPORU> VW_001_01_URETIM_RAPORU { get; set; }
        /// <summary>
        /// MMX_BELGE_GONDER and MMX_CLIENT_BLOCK_ITEMS have no ToTable call. The
        /// VW_001_MMX_CLIENT_BLOCK_ITEMS view set does, reading
        /// VW_{FirmaNo}_MMX_CLIENT_BLOCK_ITEMS.
        /// </summary>
        public virtual DbSet<MMX_BELGE_GONDER> MMX_BELGE_GONDER { get; set; }
        public virtual DbSet<MMX_CLIENT_BLOCK_ITEMS> MMX_CLIENT_BLOCK_ITEMS { get; set; }
        public virtual DbSet<ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS> ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS { get; set; }
        public virtual DbSet<MMX_ITEMS_EXTRA> MMX_ITEMS_EXTRA { get; set; }
        public virtual DbSet<VW_001_01_M120_CLCARD> VW_001_01_M120_CLCARD { get; set; }
        public virtual DbSet<VW_001_MMX_CLIENT_BLOCK_ITEMS> VW_001_MMX_CLIENT_BLOCK_ITEMS { get; set; }
        public virtual DbSet<ZEN_VW_001_01_STLINE> ZEN_VW_001_01_STLINE { get; set; }
        public virtual DbSet<VW_001_01_INVOICE> VW_001_01_INVOICE { get; set; }
        /// <summary>
        /// The MMX_DYN_PAGE sets and their VW_MMX_DYN_PAGE views are not configured.
        /// VW_DYN_001_01_CARI_EXTRE further down is.
        /// </summary>
        public virtual DbSet<MMX_DYN_PAGE> MMX_DYN_PAGE { get; set; }
        public virtual DbSet<MMX_DYN_PAGE_CLIENT> MMX_DYN_PAGE_CLIENT { get; set; }
        public virtual DbSet<MMX_DYN_PAGE_QUERY> MMX_DYN_PAGE_QUERY { get; set; }
        public virtual DbSet<MMX_DYN_PAGE_QUERY_PARAMETER> MMX_DYN_PAGE_QUERY_PARAMETER { get; set; }
        /// <summary>
        /// Re-pointed to MMX_{FirmaNo}_{DonemNo}_COLLECTION_PAYMENT. Its view set
        /// VW_MMX_001_01_COLLECTION_PAYMENT puts MMX before FirmaNo, giving
        /// VW_MMX_{FirmaNo}_{DonemNo}_COLLECTION_PAYMENT.
        /// </summary>
        public virtual DbSet<MMX_001_01_COLLECTION_PAYMENT> MMX_001_01_COLLECTION_PAYMENT { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_KIRA_TEMP> ZEN_VW_001_01_TUP_KIRA_TEMP { get; set; }
        /// <summary>
        /// The property name drops the _Result suffix that its entity type carries, so LINQ code
        /// reaches it as ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI. OnModelCreating configures the type,
        /// pointing it at ZEN_VW_{FirmaNo}_{DonemNo}_TUP_KIRA_SERI_BAZLI.
        /// </summary>
        public virtual DbSet<ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI_Result> ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI { get; set; }
        public virtual DbSet<VW_MMX_CLIENT_VISITOR> VW_MMX_CLIENT_VISITOR { get; set; }
        public virtual DbSet<MMX_CLCARD_VISITOR_REFERENCE> MMX_CLCARD_VISITOR_REFERENCE { get; set; }
        public virtual DbSet<MMX_CLCARD_VISITOR_STATUS> MMX_CLCARD_VISITOR_STATUS { get; set; }
        /// <summary>
        /// The MMX_PLASIYER_HEDEF sets and VW_PLASIYER_HEDEF_DETAY have no ToTable call.
        /// </summary>
        public virtual DbSet<MMX_PLASIYER_HEDEF> MMX_PLASIYER_HEDEF { get; set; }
        public virtual DbSet<MMX_PLASIYER_HEDEF_DETAY> MMX_PLASIYER_HEDEF_DETAY { get; set; }
        public virtual DbSet<MMX_PLASIYER_HEDEF_DETAY_MALZEME> MMX_PLASIYER_HEDEF_DETAY_MALZEME { get; set; }
        public virtual DbSet<MMX_PLASIYER_HEDEF_DETAY_PERIYOT> MMX_PLASIYER_HEDEF_DETAY_PERIYOT { get; set; }
        /// <summary>
        /// This set and ZEN_VW_001_01_TUP_KIRA_TEMP are not configured, unlike
        /// ZEN_VW_001_01_TUP_KIRA, so they do not change with FirmaNo or DonemNo.
        /// </summary>
        public virtual DbSet<ZEN_VW_001_01_TUP_KIRA_HEPSI> ZEN_VW_001_01_TUP_KIRA_HEPSI { get; set; }
        public virtual DbSet<ZEN_TUP_TORSARO_AKSIYON> ZEN_TUP_TORSARO_AKSIYON { get; set; }
        public virtual DbSet<ZEN_TORSARO_GAZ_CINSLERI> ZEN_TORSARO_GAZ_CINSLERI { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_HAREKET_TORSARO> ZEN_VW_001_01_TUP_HAREKET_TORSARO { get; set; }
        /// <summary>
        /// Re-pointed with FirmaNo and DonemNo, while the ZEN_TUP_MUAYENE table set next to it
        /// keeps its fixed name.
        /// </summary>
        public virtual DbSet<ZEN_VW_001_01_TUP_MUAYENE> ZEN_VW_001_01_TUP_MUAYENE { get; set; }
        public virtual DbSet<ZEN_TUP_MUAYENE> ZEN_TUP_MUAYENE { get; set; }
        public virtual DbSet<ZEN_DOLUM_RAMPA> ZEN_DOLUM_RAMPA { get; set; }
        public virtual DbSet<ZEN_VW_DOLUM_RAMPA> ZEN_VW_DOLUM_RAMPA { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_TORSARO_HAREKETLER> ZEN_VW_001_01_TUP_TORSARO_HAREKETLER { get; set; }
        public virtual DbSet<VW_ZENPOS_TERAZI_DOSYASI_EXCELI_HAZIRLA> VW_ZENPOS_TERAZI_DOSYASI_EXCELI_HAZIRLA { get; set; }
        /// <summary>
        /// It has no ToTable call and is a separate entity from VW_001_RPR_GUNSONU, which reads
        /// VW_{FirmaNo}_RPR_GUNSONU.
        /// </summary>
        public virtual DbSet<VW_RPR_GUNSONU> VW_RPR_GUNSONU { get; set; }
        public virtual DbSet<VW_001_BOMASTER> VW_001_BOMASTER { get; set; }
        /// <summary>
        /// Re-pointed to VW_{FirmaNo}_{DonemNo}_CSCARD_WITH_ROLLREF.
        /// </summary>
        public virtual DbSet<VW_001_01_CSCARD_WITH_ROLLREF> VW_001_01_CSCARD_WITH_ROLLREF { get; set; }
        public virtual DbSet<MMX_CLIENT_GEO_POS> MMX_CLIENT_GEO_POS { get; set; }
        public virtual DbSet<VW_CLIENT_GEPOS> VW_CLIENT_GEPOS { get; set; }
        public virtual DbSet<VW_CLIENT_GEPOS_DETAILS> VW_CLIENT_GEPOS_DETAILS { get; set; }
        public virtual DbSet<VW_001_01_SERILOT> VW_001_01_SERILOT { get; set; }
        public virtual DbSet<VW_MMX_DYN_PAGE> VW_MMX_DYN_PAGE { get; set; }
        public virtual DbSet<VW_MMX_DYN_PAGE_CLIENT> VW_MMX_DYN_PAGE_CLIENT { get; set; }
        /// <summary>
        /// Re-pointed to VW_{FirmaNo}_{DonemNo}_RPR_MUSTERI_RISK_RAPORU. It is a distinct entity
        /// from VW_001_01_MUSTERI_RISK_RAPORU further down, which is mapped to the same pattern
        /// without RPR_.
        /// </summary>
        public virtual DbSet<VW_001_01_RPR_MUSTERI_RISK_RAPORU> VW_001_01_RPR_MUSTERI_RISK_RAPORU { get; set; }
        public virtual DbSet<VW_001_KAMPANYA_DETAY> VW_001_KAMPANYA_DETAY { get; set; }
        public virtual DbSet<VW_001_ADDTAX> VW_001_ADDTAX { get; set; }
        public virtual DbSet<VW_001_01_NCR_STOK_LISTESI> VW_001_01_NCR_STOK_LISTESI { get; set; }
        public virtual DbSet<VW_SLSMAN> VW_SLSMAN { get; set; }
        public virtual DbSet<VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI> VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI { get; set; }
        public virtual DbSet<VW_001_01_STLINE_WITH_BOMASTER> VW_001_01_STLINE_WITH_BOMASTER { get; set; }
        public virtual DbSet<VW_001_01_STFICHE> VW_001_01_STFICHE { get; set; }
        /// <summary>
        /// MMX_RAF_ETIKETI, MV_BY_RAF_ETIKETI and MMX_CLIENT_YETKILI_ONAY are not configured.
        /// </summary>
        public virtual DbSet<MMX_RAF_ETIKETI> MMX_RAF_ETIKETI { get; set; }
        public virtual DbSet<MV_BY_RAF_ETIKETI> MV_BY_RAF_ETIKETI { get; set; }
        public virtual DbSet<MMX_CLIENT_YETKILI_ONAY> MMX_CLIENT_YETKILI_ONAY { get; set; }
        /// <summary>
        /// Re-pointed to "VW_MMX_" + FirmaNo + "_CURRENCY_TYPE", with no DonemNo.
        /// </summary>
        public virtual DbSet<VW_MMX_001_CURRENCY_TYPE> VW_MMX_001_CURRENCY_TYPE { get; set; }
        /// <summary>
        /// Re-pointed to "LG_EXCHANGE_" + FirmaNo with no trailing suffix. For FirmaNo "006" the
        /// set reads LG_EXCHANGE_006.
        /// </summary>
        public virtual DbSet<LG_EXCHANGE_001> LG_EXCHANGE_001 { get; set; }
        public virtual DbSet<VW_001_01_CLCARD> VW_001_01_CLCARD { get; set; }
        public virtual DbSet<VW_001_KAMPANYA> VW_001_KAMPANYA { get; set; }
        public virtual DbSet<VW_001_SHIPINFO> VW_001_SHIPINFO { get; set; }
        public virtual DbSet<VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER> VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER { get; set; }
        /// <summary>
        /// ZEN_ENTEGRASYON_FIRMA and ZEN_ENTEGRASYON_FIRMA_ESLESTIRME keep fixed names. Their view
        /// type ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME is configured with FirmaNo.
        /// </summary>
        public virtual DbSet<ZEN_ENTEGRASYON_FIRMA> ZEN_ENTEGRASYON_FIRMA { get; set; }
        public virtual DbSet<ZEN_ENTEGRASYON_FIRMA_ESLESTIRME> ZEN_ENTEGRASYON_FIRMA_ESLESTIRME { get; set; }
        public virtual DbSet<MMX_OS_NOTIFY> MMX_OS_NOTIFY { get; set; }
        public virtual DbSet<VW_001_01_CS_360> VW_001_01_CS_360 { get; set; }
        public virtual DbSet<VW_001_01_FATURALANMAMIS_IRSALIYELER> VW_001_01_FATURALANMAMIS_IRSALIYELER { get; set; }
        public virtual DbSet<VW_001_01_MUSTERI_RISK_RAPORU> VW_001_01_MUSTERI_RISK_RAPORU { get; set; }
        public virtual DbSet<ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER> ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER { get; set; }
        public virtual DbSet<VW_001_01_STOK_KARTI_MALIYET> VW_001_01_STOK_KARTI_MALIYET { get; set; }
        /// <summary>
        /// The MMX_SOZLESME sets are not configured. The VW_001_SOZLESME and VW_001_SOZLESME_DETAY
        /// view sets get FirmaNo-only names.
        /// </summary>
        public virtual DbSet<MMX_SOZLESME> MMX_SOZLESME { get; set; }
        public virtual DbSet<MMX_SOZLESME_DETAY> MMX_SOZLESME_DETAY { get; set; }
        public virtual DbSet<MMX_SOZLESME_DOSYA> MMX_SOZLESME_DOSYA { get; set; }
        public virtual DbSet<VW_001_SOZLESME> VW_001_SOZLESME { get; set; }
        public virtual DbSet<VW_001_SOZLESME_DETAY> VW_001_SOZLESME_DETAY { get; set; }
        public virtual DbSet<VW_001_01_PRCLIST_SON_SATIS> VW_001_01_PRCLIST_SON_SATIS { get; set; }
        public virtual DbSet<ZEN_VW_001_01_MTP_LISTESI> ZEN_VW_001_01_MTP_LISTESI { get; set; }
        /// <summary>
        /// ZEN_GAZ_LAB_ANALIZ and ZEN_GAZ_REFERANS_DEGER keep fixed names.
        /// ZEN_VW_001_GAZ_REFERANS_DEGER reads ZEN_VW_{FirmaNo}_GAZ_REFERANS_DEGER.
        /// </summary>
        public virtual DbSet<ZEN_GAZ_LAB_ANALIZ> ZEN_GAZ_LAB_ANALIZ { get; set; }
        public virtual DbSet<ZEN_GAZ_REFERANS_DEGER> ZEN_GAZ_REFERANS_DEGER { get; set; }
        public virtual DbSet<ZEN_VW_001_GAZ_REFERANS_DEGER> ZEN_VW_001_GAZ_REFERANS_DEGER { get; set; }
        public virtual DbSet<VW_001_MMX_CLIENT_LOCATION_DETAILS> VW_001_MMX_CLIENT_LOCATION_DETAILS { get; set; }
        /// <summary>
        /// MMX_001_SAYIM, MMX_001_YAZARKASA and MMX_001_SETTING are re-pointed to "MMX_" + FirmaNo
        /// + "_" + suffix. VW_001_MMX_SAYIM puts VW_ first, reading VW_{FirmaNo}_MMX_SAYIM.
        /// </summary>
        public virtual DbSet<MMX_001_SAYIM> MMX_001_SAYIM { get; set; }
        public virtual DbSet<MMX_001_YAZARKASA> MMX_001_YAZARKASA { get; set; }
        public virtual DbSet<MMX_001_SETTING> MMX_001_SETTING { get; set; }
        public virtual DbSet<VW_001_MMX_CLIENT> VW_001_MMX_CLIENT { get; set; }
        public virtual DbSet<VW_001_MMX_SAYIM> VW_001_MMX_SAYIM { get; set; }
        /// <summary>
        /// MMX_001_BILDIRIM and MMX_001_BILDIRIM_HAREKET get FirmaNo-only names. The two
        /// MMX_SBT_BILDIRIM_ sets have no ToTable call.
        /// </summary>
        public virtual DbSet<MMX_001_BILDIRIM> MMX_001_BILDIRIM { get; set; }
        public virtual DbSet<MMX_001_BILDIRIM_HAREKET> MMX_001_BILDIRIM_HAREKET { get; set; }
        public virtual DbSet<MMX_SBT_BILDIRIM_MODUL> MMX_SBT_BILDIRIM_MODUL { get; set; }
        public virtual DbSet<MMX_SBT_BILDIRIM_TUR> MMX_SBT_BILDIRIM_TUR { get; set; }
        public virtual DbSet<VW_001_BILDIRIM> VW_001_BILDIRIM { get; set; }
        public virtual DbSet<VW_001_BILDIRIM_HAREKET> VW_001_BILDIRIM_HAREKET { get; set; }
        public virtual DbSet<VW_001_GENEL_STATIC> VW_001_GENEL_STATIC { get; set; }
        public virtual DbSet<VW_MMX_001_01_COLLECTION_PAYMENT> VW_MMX_001_01_COLLECTION_PAYMENT { get; set; }
        /// <summary>
        /// No ToTable call is made for this set.
        /// </summary>
        public virtual DbSet<ZEN_TUP_KIRA_ODENEN_GUN> ZEN_TUP_KIRA_ODENEN_GUN { get; set; }
        /// <summary>
        /// MMX_LOG keeps its fixed name, while VW_001_MMX_LOG just below reads
        /// VW_{FirmaNo}_MMX_LOG.
        /// </summary>
        public virtual DbSet<MMX_LOG> MMX_LOG { get; set; }
        public virtual DbSet<VW_001_MMX_LOG> VW_001_MMX_LOG { get; set; }

        /// <summary>
        /// The MV_BY_ sets are not configured in OnModelCreating.
        /// </summary>
        public virtual DbSet<MV_BY_ITEMS> MV_BY_ITEMS { get; set; }
        public virtual DbSet<MV_BY_MARK_LIST> MV_BY_MARK_LIST { get; set; }
        public virtual DbSet<MV_BY_SATINALMA_FAT_VE_DET> MV_BY_SATINALMA_FAT_VE_DET { get; set; }

        /// <summary>
        /// MMX_001_ZIYARET and MMX_001_ZIYARET_DETAY are re-pointed with FirmaNo only, as are their
        /// VW_MMX_ views. With FirmaNo "003" the tables are MMX_003_ZIYARET and the views
        /// VW_MMX_003_ZIYARET.
        /// </summary>
        public virtual DbSet<MMX_001_ZIYARET> MMX_001_ZIYARET { get; set; }
        public virtual DbSet<MMX_001_ZIYARET_DETAY> MMX_001_ZIYARET_DETAY { get; set; }
      
        /// <summary>
        /// MMX_ZIYARET_SABLON keeps a fixed name. MMX_001_M120_SETTING is re-pointed to
        /// MMX_{FirmaNo}_M120_SETTING.
        /// </summary>
        public virtual DbSet<MMX_ZIYARET_SABLON> MMX_ZIYARET_SABLON { get; set; }
        public virtual DbSet<MMX_001_M120_SETTING> MMX_001_M120_SETTING { get; set; }

        public virtual DbSet<VW_MMX_001_ZIYARET> VW_MMX_001_ZIYARET { get; set; }
        public virtual DbSet<VW_MMX_001_ZIYARET_DETAY> VW_MMX_001_ZIYARET_DETAY { get; set; }
        /// <summary>
        /// It has no ToTable call.
        /// </summary>
        public virtual DbSet<MMX_SOHBET> MMX_SOHBET { get; set; }
        /// <summary>
        /// VW_001_01_SLTRANS and VW_001_01_SLTRANS_IN are both re-pointed with FirmaNo and DonemNo.
        /// </summary>
        public virtual DbSet<VW_001_01_SLTRANS> VW_001_01_SLTRANS { get; set; }
        public virtual DbSet<VW_001_01_SLTRANS_IN> VW_001_01_SLTRANS_IN { get; set; }
        public virtual DbSet<VW_001_ITEM_CHARASSGN> VW_001_ITEM_CHARASSGN { get; set; }
        public virtual DbSet<VW_001_01_VARYANT> VW_001_01_VARYANT { get; set; }
        /// <summary>
        /// Re-pointed to VW_{FirmaNo}_{DonemNo}_CLEKSTRE. The LV_001_01_CLEKSTRE set is not
        /// configured.
        /// </summary>
        public virtual DbSet<VW_001_01_CLEKSTRE> VW_001_01_CLEKSTRE { get; set; }
        public virtual DbSet<VW_001_SAYILMAYAN_URUNLER> VW_001_SAYILMAYAN_URUNLER { get; set; }
        public virtual DbSet<VW_001_01_CLIENT_GEOPOS> VW_001_01_CLIENT_GEOPOS { get; set; }
        public virtual DbSet<VW_001_01_ALIM_SATIM> VW_001_01_ALIM_SATIM { get; set; }
        public virtual DbSet<VW_001_01_KARLILIK_ANALIZI> VW_001_01_KARLILIK_ANALIZI { get; set; }
        public virtual DbSet<VW_001_SALES_ITEMS> VW_001_SALES_ITEMS { get; set; }
        public virtual DbSet<VW_001_01_AYRINTILI_TAHSILAT_ODEME> VW_001_01_AYRINTILI_TAHSILAT_ODEME { get; set; }
        public virtual DbSet<VW_001_01_GENEL_DURUM_RAPORU> VW_001_01_GENEL_DURUM_RAPORU { get; set; }
        public virtual DbSet<VW_001_01_DEMANDLINE> VW_001_01_DEMANDLINE { get; set; }
        public virtual DbSet<VW_001_01_BANKA_DURUM> VW_001_01_BANKA_DURUM { get; set; }
        public virtual DbSet<VW_001_01_BANKA_HAREKET> VW_001_01_BANKA_HAREKET { get; set; }
        public virtual DbSet<VW_PLASIYER_HEDEF_DETAY> VW_PLASIYER_HEDEF_DETAY { get; set; }
        public virtual DbSet<VW_001_SLSCLREL> VW_001_SLSCLREL { get; set; }
        public virtual DbSet<VW_001_01_MALZEME_DURUMU> VW_001_01_MALZEME_DURUMU { get; set; }
        /// <summary>
        /// Re-pointed to MMX_{FirmaNo}_{DonemNo}_SAYIM_SERILOT.
        /// </summary>
        public virtual DbSet<MMX_001_01_SAYIM_SERILOT> MMX_001_01_SAYIM_SERILOT { get; set; }
        public virtual DbSet<VW_001_01_SAYIM_SERILOT> VW_003_01_SAYIM_SERILOT { get; set; }
        public virtual DbSet<VW_001_01_EMANET_VERILEN> VW_001_01_EMANET_VERILEN { get; set; }
        /// <summary>
        /// MMX_001_01_BELGE_DETAY_TEMP and MMX_001_01_BELGE_TEMP get FirmaNo and DonemNo, and
        /// VW_MMX_001_01_BELGE_TEMP reads VW_MMX_{FirmaNo}_{DonemNo}_BELGE_TEMP.
        /// </summary>
        public virtual DbSet<MMX_001_01_BELGE_DETAY_TEMP> MMX_001_01_BELGE_DETAY_TEMP { get; set; }
        public virtual DbSet<MMX_001_01_BELGE_TEMP> MMX_001_01_BELGE_TEMP { get; set; }
        public virtual DbSet<MMX_001_M120_CARI_FAVORI_URUNLER> MMX_001_M120_CARI_FAVORI_URUNLER { get; set; }
        public virtual DbSet<VW_MMX_001_01_BELGE_TEMP> VW_MMX_001_01_BELGE_TEMP { get; set; }
        public virtual DbSet<ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME> ZEN_VW_001_ZEN_ENTEGRASYON_FIRMA_ESLESTIRME { get; set; }
        public virtual DbSet<VW_001_M120_CARI_FAVORI_URUNLER> VW_001_M120_CARI_FAVORI_URUNLER { get; set; }
        public virtual DbSet<ZEN_VW_001_GAZ_LAB_ANALIZ> ZEN_VW_001_GAZ_LAB_ANALIZ { get; set; }
        /// <summary>
        /// The DUYURU_HABER, KATEGORI and URUN_KATEGORI table and view sets from here are all
        /// re-pointed with FirmaNo only.
        /// </summary>
        public virtual DbSet<MMX_001_DUYURU_HABER> MMX_001_DUYURU_HABER { get; set; }
        public virtual DbSet<VW_001_DUYURU_HABER> VW_001_DUYURU_HABER { get; set; }
        public virtual DbSet<MMX_001_KATEGORI> MMX_001_KATEGORI { get; set; }
        public virtual DbSet<VW_001_KATEGORI> VW_001_KATEGORI { get; set; }
        public virtual DbSet<MMX_001_URUN_KATEGORI> MMX_001_URUN_KATEGORI { get; set; }
        public virtual DbSet<VW_001_URUN_KATEGORI> VW_001_URUN_KATEGORI { get; set; }
        /// <summary>
        /// Re-pointed with FirmaNo and DonemNo, as is VW_001_01_CSCARD_WITH_CSPAY below.
        /// </summary>
        public virtual DbSet<VW_001_01_CEKSENET_KISMI_ODEMELER> VW_001_01_CEKSENET_KISMI_ODEMELER { get; set; }
        public virtual DbSet<VW_001_01_CSCARD_WITH_CSPAY> VW_001_01_CSCARD_WITH_CSPAY { get; set; }
       
        /// <summary>
        /// The ZEN_001_01_ sets use the prefix "ZEN_" without VW_. With FirmaNo "001" and DonemNo
        /// "02" they read ZEN_001_02_TUP_KIMLIK_KARTI_SAYIM and
        /// ZEN_001_02_TUP_KIMLIK_KARTI_SAYIM_HAREKET.
        /// </summary>
        public virtual DbSet<ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM> ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM { get; set; }
        public virtual DbSet<ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET> ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET { get; set; }
        public virtual DbSet<VW_001_01_ALIS_SATIS_CIRO> VW_001_01_ALIS_SATIS_CIRO { get; set; }
        /// <summary>
        /// Re-pointed to MMX_{FirmaNo}_{DonemNo}_ITEMS_COST.
        /// </summary>
        public virtual DbSet<MMX_001_01_ITEMS_COST> MMX_001_01_ITEMS_COST { get; set; }
        /// <summary>
        /// The DAGITIM_ROTASI and DAGITIM_EMRI table sets and the VW_001_01_DAGITIM_EMRI_DETAY view
        /// set are re-pointed with FirmaNo and DonemNo.
        /// </summary>
        public virtual DbSet<MMX_001_01_DAGITIM_ROTASI> MMX_001_01_DAGITIM_ROTASI { get; set; }
        public virtual DbSet<MMX_001_01_DAGITIM_ROTASI_DETAY> MMX_001_01_DAGITIM_ROTASI_DETAY { get; set; }
        /// <summary>
        /// OnModelCreating maps this to the literal VW_MMX_ADRES_BILGILERI, so it is shared across
        /// firms.
        /// </summary>
        public virtual DbSet<VW_MMX_ADRES_BILGILERI> VW_MMX_ADRES_BILGILERI { get; set; }
        public virtual DbSet<MMX_001_01_DAGITIM_EMRI> MMX_001_01_DAGITIM_EMRI { get; set; }
        public virtual DbSet<MMX_001_01_DAGITIM_EMRI_DETAY> MMX_001_01_DAGITIM_EMRI_DETAY { get; set; }
        public virtual DbSet<VW_001_01_DAGITIM_EMRI_DETAY> VW_001_01_DAGITIM_EMRI_DETAY { get; set; }
        public virtual DbSet<VW_001_01_MUSTERI_DAGILIMI> VW_001_01_MUSTERI_DAGILIMI { get; set; }
        /// <summary>
        /// These ZEN_VW_001_ sets are re-pointed with FirmaNo only. The two ZEN_VW_001_01_ sets
        /// that follow also get DonemNo.
        /// </summary>
        public virtual DbSet<ZEN_VW_001_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI> ZEN_VW_001_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI { get; set; }
        public virtual DbSet<ZEN_VW_001_TUP_GAZ_KULLANIM> ZEN_VW_001_TUP_GAZ_KULLANIM { get; set; }
        public virtual DbSet<ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI> ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI { get; set; }
        public virtual DbSet<ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI> ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI { get; set; }
        public virtual DbSet<ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE> ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE { get; set; }
        public virtual DbSet<ZEN_VW_001_01_GAZ_TANK_LISTESI> ZEN_VW_001_01_GAZ_TANK_LISTESI { get; set; }
        public virtual DbSet<VW_001_01_CL_SALES_ITEMS> VW_001_01_CL_SALES_ITEMS { get; set; }
        /// <summary>
        /// VW_001_RPR_GUNSONU, its _TEMP variant and VW_001_CLFLINE_GUNSONU_TEMP are re-pointed
        /// with FirmaNo only.
        /// </summary>
        public virtual DbSet<VW_001_RPR_GUNSONU> VW_001_RPR_GUNSONU { get; set; }
        public virtual DbSet<VW_001_RPR_GUNSONU_TEMP> VW_001_RPR_GUNSONU_TEMP { get; set; }
        public virtual DbSet<VW_001_CLFLINE_GUNSONU_TEMP> VW_001_CLFLINE_GUNSONU_TEMP { get; set; }
        /// <summary>
        /// Re-pointed to "VW_DYN_" + FirmaNo + "_" + DonemNo + "_CARI_EXTRE".
        /// </summary>
        public virtual DbSet<VW_DYN_001_01_CARI_EXTRE> VW_DYN_001_01_CARI_EXTRE { get; set; }
        /// <summary>
        /// It has no ToTable call despite the 001 in its type name, so its object name does not
        /// follow FirmaNo. VW_CAPIPERIOD next to it is also unconfigured.
        /// </summary>
        public virtual DbSet<MMX_001_CLCARD_EXTRA> MMX_001_CLCARD_EXTRA { get; set; }
        public virtual DbSet<VW_CAPIPERIOD> VW_CAPIPERIOD { get; set; }
        /// <summary>
        /// Re-pointed to VW_{FirmaNo}_{DonemNo}_SL_HAREKET.
        /// </summary>
        public virtual DbSet<VW_001_01_SL_HAREKET> VW_001_01_SL_HAREKET { get; set; }
        
        /// <summary>
        /// Re-pointed to VW_{FirmaNo}_{DonemNo}_CSHTOTS. The LG_001_01_CSHTOTS table set is not
        /// configured.
        /// </summary>
        public virtual DbSet<VW_001_01_CSHTOTS> VW_001_01_CSHTOTS { get; set; }
        public virtual DbSet<VW_001_01_AYRINTILI_TAHSILAT> VW_001_01_AYRINTILI_TAHSILAT { get; set; }
  
        /// <summary>
        /// Under EF6's default caching, this runs once per context type while the model is built,
        /// not once per instance. Each ToTable below reads BaseRepository.firmaConfig at that
        /// moment, so a null firmaConfig fails the build with a NullReferenceException. A FirmaNo
        /// or DonemNo changed afterwards is not seen by later A_MODEL instances in the same
        /// application domain. Fluent ToTable calls take precedence over [Table] attributes on the
        /// entity classes. If a type were configured twice, the later call would replace the
        /// earlier one.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // FirmaNo-only pattern: "LG_" + FirmaNo + "_" + suffix. Whatever text FirmaNo converts
            // to is inserted unchanged and no padding is added here. A value whose text is 12
            // gives LG_12_CLCARD, not LG_012_CLCARD, so the value must already match the
            // database's naming.
            modelBuilder.Entity<LG_001_CLCARD>().ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "CLCARD");
            modelBuilder.Entity<LG_001_STCOMPLN>().ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "STCOMPLN");

            // FirmaNo-plus-DonemNo pattern. With FirmaNo "003" and DonemNo "02" the name is "LG_"
            // + "003" + "_" + "02" + "_" + "CLFLINE" = LG_003_02_CLFLINE. An empty DonemNo would
            // leave a double underscore, LG_003__CLFLINE.
            modelBuilder.Entity<LG_001_01_CLFLINE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLFLINE");

            // The same firmaConfig pair is read for CLTOTFIL as for CLFLINE, so totals and lines
            // resolve against one FirmaNo/DonemNo combination in a given model.
            modelBuilder.Entity<LG_001_01_CLTOTFIL>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLTOTFIL");

            // With FirmaNo "001" and DonemNo "01" the computed name equals the entity's class
            // name. Any other pair sends queries to another object, for example LG_001_04_GNTOTCL.
            modelBuilder.Entity<LG_001_01_GNTOTCL>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "GNTOTCL");

            // INVOICE, KSLINES and PAYTRANS are configured back to back with the same two-value
            // pattern.
            modelBuilder.Entity<LG_001_01_INVOICE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "INVOICE");
            modelBuilder.Entity<LG_001_01_KSLINES>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "KSLINES");
            modelBuilder.Entity<LG_001_01_PAYTRANS>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "PAYTRANS");

            // CLFICHE is configured here. Combined with CLFLINE above, queries that join headers
            // to lines stay within one FirmaNo/DonemNo pair.
            modelBuilder.Entity<LG_001_01_CLFICHE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLFICHE");

            // ORFICHE and ORFLINE are configured together, so order headers and lines switch as a
            // pair.
            modelBuilder.Entity<LG_001_01_ORFICHE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ORFICHE");

            modelBuilder.Entity<LG_001_01_ORFLINE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ORFLINE");

            // Re-points BNFLINE, while LG_001_01_BNFICHE has no call here and keeps its fixed
            // mapping.
            modelBuilder.Entity<LG_001_01_BNFLINE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BNFLINE");

            // CSCARD, CSROLL and CSTRANS follow in sequence with the two-value pattern.
            modelBuilder.Entity<LG_001_01_CSCARD>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSCARD");

            modelBuilder.Entity<LG_001_01_CSROLL>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSROLL");

            modelBuilder.Entity<LG_001_01_CSTRANS>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSTRANS");

            // CLRNUMS uses the same pattern as the other CL tables above.
            modelBuilder.Entity<LG_001_01_CLRNUMS>()
                .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLRNUMS");

            // STSHIPPEDAMOUNT and CLCOLLATRLRISK are configured with FirmaNo and DonemNo.
            modelBuilder.Entity<LG_001_01_STSHIPPEDAMOUNT>()
             .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STSHIPPEDAMOUNT");

            modelBuilder.Entity<LG_001_01_CLCOLLATRLRISK>()
             .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLCOLLATRLRISK");

            // STFICHE and STLINE are configured together. With FirmaNo "004" and DonemNo "02" they
            // read LG_004_02_STFICHE and LG_004_02_STLINE.
            modelBuilder.Entity<LG_001_01_STFICHE>()
            .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STFICHE");
            modelBuilder.Entity<LG_001_01_STLINE>()
            .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE");

            // The three DEMAND entities are configured in one run, so all of them follow the same
            // pair.
            modelBuilder.Entity<LG_001_01_DEMANDFICHE>()
             .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DEMANDFICHE");
            modelBuilder.Entity<LG_001_01_DEMANDLINE>()
             .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DEMANDLINE");
            modelBuilder.Entity<LG_001_01_DEMANDPEGGING>()
             .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DEMANDPEGGING");

            // Unlike STLINE just above, ITEMS gets only FirmaNo. With FirmaNo "004" and DonemNo
            // "02", stock lines read LG_004_02_STLINE while their items read LG_004_ITEMS.
            modelBuilder.Entity<LG_001_ITEMS>()
            .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ITEMS");

            // ITMUNITA, BOMASTER, BOMLINE and SHIPINFO are configured with the FirmaNo-only
            // pattern.
            modelBuilder.Entity<LG_001_ITMUNITA>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ITMUNITA");

            modelBuilder.Entity<LG_001_BOMASTER>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BOMASTER");

            modelBuilder.Entity<LG_001_BOMLINE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BOMLINE");

            modelBuilder.Entity<LG_001_SHIPINFO>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SHIPINFO");

            // KSCARD, MARK, PRCLIST and PRCLSTDIV follow in the FirmaNo-only group.
            modelBuilder.Entity<LG_001_KSCARD>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KSCARD");
            modelBuilder.Entity<LG_001_MARK>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "MARK");
            modelBuilder.Entity<LG_001_PRCLIST>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "PRCLIST");
            modelBuilder.Entity<LG_001_PRCLSTDIV>()
                .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "PRCLSTDIV");
            // SPECODES and the UNIT entities are configured with FirmaNo only.
            modelBuilder.Entity<LG_001_SPECODES>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SPECODES");
            modelBuilder.Entity<LG_001_UNITBARCODE>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "UNITBARCODE");
            modelBuilder.Entity<LG_001_UNITSETL>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "UNITSETL");
            modelBuilder.Entity<LG_001_UNITSETF>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "UNITSETF");
            // FIRMDOC, CHARSET and PROJECT are configured with FirmaNo only.
            modelBuilder.Entity<LG_001_FIRMDOC>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "FIRMDOC");
            
            modelBuilder.Entity<LG_001_CHARSET>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "CHARSET");
            modelBuilder.Entity<LG_001_PROJECT>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "PROJECT");
            // A literal name, with no firmaConfig value, so every FirmaNo reads the same LG_SLSMAN
            // object.
            modelBuilder.Entity<LG_SLSMAN>()
                 .ToTable("LG_SLSMAN");
            // BNCARD and BANKACC get FirmaNo-only names.
            modelBuilder.Entity<LG_001_BNCARD>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BNCARD");
            modelBuilder.Entity<LG_001_BANKACC>()
                 .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BANKACC");

            // The LV_ prefix uses the two-value pattern. With FirmaNo "002" and DonemNo "01" this
            // is LV_002_01_CLCARD.
            modelBuilder.Entity<LV_001_01_CLCARD>()
              .ToTable("LV_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLCARD");

            // CLFLINE, STLINE and ORFLINE under LV_ follow the same pattern as the LV_ CLCARD call
            // above.
            modelBuilder.Entity<LV_001_01_CLFLINE>()
            .ToTable("LV_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLFLINE");

            modelBuilder.Entity<LV_001_01_STLINE>()
            .ToTable("LV_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE");

            modelBuilder.Entity<LV_001_01_ORFLINE>()
           .ToTable("LV_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ORFLINE");

            //VIEWS

            modelBuilder.Entity<VW_001_01_ORFICHE>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ORFICHE");
            // EF6 has no separate mapping for views. ToTable only sets the object name used in
            // generated SQL, so these entities are queried like tables, and writes through them
            // succeed only where the database accepts writes to that object.
            modelBuilder.Entity<VW_001_01_STLINE>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE");

            // STLINE_V2 and IKINCIEL_LISTE follow the VW_ two-value pattern.
            modelBuilder.Entity<VW_001_01_STLINE_V2>()
          .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE_V2");
            modelBuilder.Entity<VW_001_01_IKINCIEL_LISTE>()
          .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "IKINCIEL_LISTE");


            // ORFLINE under VW_ uses the same pair as the LG_ and LV_ ORFLINE mappings, so the
            // three stay aligned.
            modelBuilder.Entity<VW_001_01_ORFLINE>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ORFLINE");

            // CSCARD and KSLINES views use FirmaNo and DonemNo.
            modelBuilder.Entity<VW_001_01_CSCARD>()
                 .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSCARD");

            modelBuilder.Entity<VW_001_01_KSLINES>()
                 .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "KSLINES");

            // KSCARD, BOM_LINE and BOMASTER views get FirmaNo only. With FirmaNo "005" this one
            // reads VW_005_KSCARD.
            modelBuilder.Entity<VW_001_KSCARD>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KSCARD");
            modelBuilder.Entity<VW_001_BOM_LINE>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BOM_LINE");
            modelBuilder.Entity<VW_001_BOMASTER>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BOMASTER");
            // The suffix itself contains MMX_, so the order is VW_ then FirmaNo then
            // MMX_CLIENT_BLOCK_ITEMS. With FirmaNo "001" that gives VW_001_MMX_CLIENT_BLOCK_ITEMS.
            modelBuilder.Entity<VW_001_MMX_CLIENT_BLOCK_ITEMS>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "MMX_CLIENT_BLOCK_ITEMS");

            // URUN_OZELLIKLERI view gets FirmaNo only.
            modelBuilder.Entity<VW_001_URUN_OZELLIKLERI>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "URUN_OZELLIKLERI");
            


            // STLINE_DETAILS and URETIM_RAPORU use FirmaNo and DonemNo.
            modelBuilder.Entity<VW_001_01_STLINE_DETAILS>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE_DETAILS");

            modelBuilder.Entity<VW_001_01_URETIM_RAPORU>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "URETIM_RAPORU");

            // ZEN_VW_ prefix with both values. With FirmaNo "002" and DonemNo "05" this is
            // ZEN_VW_002_05_TUP_YASAM_DONGUSU.
            modelBuilder.Entity<ZEN_VW_001_01_TUP_YASAM_DONGUSU>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_YASAM_DONGUSU");

            // TUP_MUAYENE, TUP_KIMLIK_KARTI, TUP_DEPO_DURUMLARI and TUP_KIRA follow the same
            // ZEN_VW_ two-value pattern.
            modelBuilder.Entity<ZEN_VW_001_01_TUP_MUAYENE>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_MUAYENE");

            modelBuilder.Entity<ZEN_VW_001_01_TUP_KIMLIK_KARTI>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_KIMLIK_KARTI");

            modelBuilder.Entity<ZEN_VW_001_01_TUP_DEPO_DURUMLARI>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_DEPO_DURUMLARI");

            modelBuilder.Entity<ZEN_VW_001_01_TUP_KIRA>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_KIRA");

            // MUSTERI_GIRIS_CIKIS under ZEN_VW_ uses both values.
            modelBuilder.Entity<ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MUSTERI_GIRIS_CIKIS");

            // The entity type ends in _Result but the object name built here does not, giving
            // ZEN_VW_{FirmaNo}_{DonemNo}_TUP_KIRA_SERI_BAZLI.
            modelBuilder.Entity<ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI_Result>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_KIRA_SERI_BAZLI");



            // HAREKETI_OLMAYAN_SIPARISLER, RPR_MUSTERI_RISK_RAPORU and
            // LOGO_SIPARIS_DETAYLARI_DETAYLI follow the VW_ two-value pattern.
            modelBuilder.Entity<VW_001_01_HAREKETI_OLMAYAN_SIPARISLER>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "HAREKETI_OLMAYAN_SIPARISLER");
            modelBuilder.Entity<VW_001_01_RPR_MUSTERI_RISK_RAPORU>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "RPR_MUSTERI_RISK_RAPORU");
            modelBuilder.Entity<VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "LOGO_SIPARIS_DETAYLARI_DETAYLI");

            // The INVOICE view uses the same pair as the LG_ INVOICE table.
            modelBuilder.Entity<VW_001_01_INVOICE>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "INVOICE");

            // MV_RPR_ prefix with both values, for example MV_RPR_001_03_MIND_CARI_HAREKET_ANALIZI
            // for FirmaNo "001" and DonemNo "03".
            modelBuilder.Entity<MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI>()
           .ToTable("MV_RPR_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MIND_CARI_HAREKET_ANALIZI");

            // VADE_RAPORU uses the same MV_RPR_ pattern.
            modelBuilder.Entity<MV_RPR_001_01_MIND_VADE_RAPORU>()
         .ToTable("MV_RPR_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MIND_VADE_RAPORU");


            // BA_BS view uses FirmaNo and DonemNo.
            modelBuilder.Entity<VW_001_01_BA_BS>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BA_BS");


            // NCR_STOK_LISTESI and M120_CLCARD use the two-value pattern.
            modelBuilder.Entity<VW_001_01_NCR_STOK_LISTESI>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "NCR_STOK_LISTESI");

            modelBuilder.Entity<VW_001_01_M120_CLCARD>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "M120_CLCARD");

            // The STLINE suffix appears here under ZEN_VW_, separate from the VW_ and LG_ STLINE
            // mappings, although all three use the same pair.
            modelBuilder.Entity<ZEN_VW_001_01_STLINE>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE");

            // TUP_HAREKET_TORSARO and TUP_TORSARO_HAREKETLER follow the ZEN_VW_ two-value pattern.
            modelBuilder.Entity<ZEN_VW_001_01_TUP_HAREKET_TORSARO>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_HAREKET_TORSARO");

            modelBuilder.Entity<ZEN_VW_001_01_TUP_TORSARO_HAREKETLER>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_TORSARO_HAREKETLER");

            // EARCHIVEDET and EINVOICEDET tables use both values.
            modelBuilder.Entity<LG_001_01_EARCHIVEDET>()
            .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "EARCHIVEDET");

            modelBuilder.Entity<LG_001_01_EINVOICEDET>()
            .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "EINVOICEDET");

            // CSCARD_WITH_ROLLREF uses both values.
            modelBuilder.Entity<VW_001_01_CSCARD_WITH_ROLLREF>()
          .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSCARD_WITH_ROLLREF");

            // ADDTAX view and GAZ_LAB_ANALIZ under ZEN_VW_ use FirmaNo only.
            modelBuilder.Entity<VW_001_ADDTAX>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ADDTAX");

            modelBuilder.Entity<ZEN_VW_001_GAZ_LAB_ANALIZ>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "GAZ_LAB_ANALIZ");

            // SERILOT and STFICHE views use both values, matching the SERILOTN and STFICHE tables.
            modelBuilder.Entity<VW_001_01_SERILOT>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SERILOT");

            modelBuilder.Entity<VW_001_01_STFICHE>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STFICHE");

            // KIRA_UYGULANACAK_MUSTERILER under ZEN_VW_ uses both values.
            modelBuilder.Entity<ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER>()
         .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "KIRA_UYGULANACAK_MUSTERILER");

            // CS_360, STOK_KARTI_MALIYET, MUSTERI_RISK_RAPORU and FATURALANMAMIS_IRSALIYELER
            // follow the VW_ two-value pattern.
            modelBuilder.Entity<VW_001_01_CS_360>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CS_360");


            modelBuilder.Entity<VW_001_01_STOK_KARTI_MALIYET>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STOK_KARTI_MALIYET");

            modelBuilder.Entity<VW_001_01_MUSTERI_RISK_RAPORU>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MUSTERI_RISK_RAPORU");

            modelBuilder.Entity<VW_001_01_FATURALANMAMIS_IRSALIYELER>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "FATURALANMAMIS_IRSALIYELER");

            // SERILOTN and SLTRANS tables use FirmaNo and DonemNo.
            modelBuilder.Entity<LG_001_01_SERILOTN>()
          .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SERILOTN");

            modelBuilder.Entity<LG_001_01_SLTRANS>()
          .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SLTRANS");

            // MMX_ prefix with both values. With FirmaNo "001" and DonemNo "02" this is
            // MMX_001_02_BELGE_TEMP.
            modelBuilder.Entity<MMX_001_01_BELGE_TEMP>()
           .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BELGE_TEMP");

            // The detail table uses the same pair as BELGE_TEMP above.
            modelBuilder.Entity<MMX_001_01_BELGE_DETAY_TEMP>()
           .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BELGE_DETAY_TEMP");

            // VW_MMX_ puts MMX before FirmaNo, giving VW_MMX_{FirmaNo}_{DonemNo}_BELGE_TEMP,
            // unlike VW_{FirmaNo}_MMX_… names elsewhere.
            modelBuilder.Entity<VW_MMX_001_01_BELGE_TEMP>()
          .ToTable("VW_MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BELGE_TEMP");

            // CAMPAIGN, SLSCLREL and CMPGNLINE get FirmaNo only.
            modelBuilder.Entity<LG_001_CAMPAIGN>()
            .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "CAMPAIGN");

            modelBuilder.Entity<LG_001_SLSCLREL>()
           .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SLSCLREL");

            modelBuilder.Entity<LG_001_CMPGNLINE>()
          .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "CMPGNLINE");

            // KAMPANYA_DETAY and SLSCLREL views get FirmaNo only.
            modelBuilder.Entity<VW_001_KAMPANYA_DETAY>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KAMPANYA_DETAY");

            modelBuilder.Entity<VW_001_SLSCLREL>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SLSCLREL");

            // VRNTCHARASGN and ITEMSUBS tables get FirmaNo only.
            modelBuilder.Entity<LG_001_VRNTCHARASGN>()
          .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "VRNTCHARASGN");

            modelBuilder.Entity<LG_001_ITEMSUBS>()
          .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ITEMSUBS");

            // STLINE_WITH_BOMASTER and ONAYLI_SEVKEDILECEK_SIPARISLER use both values.
            modelBuilder.Entity<VW_001_01_STLINE_WITH_BOMASTER>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STLINE_WITH_BOMASTER");

            modelBuilder.Entity<VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER>()
          .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ONAYLI_SEVKEDILECEK_SIPARISLER");

            // LV_ STINVTOT uses both values.
            modelBuilder.Entity<LV_001_01_STINVTOT>()
           .ToTable("LV_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "STINVTOT");

            // No trailing suffix and no DonemNo. For FirmaNo "006" the name is LG_EXCHANGE_006.
            modelBuilder.Entity<LG_EXCHANGE_001>()
            .ToTable("LG_EXCHANGE_" + BaseRepository.firmaConfig.FirmaNo);

            // CLCARD view uses both values, while the LG_ CLCARD table uses FirmaNo only.
            modelBuilder.Entity<VW_001_01_CLCARD>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLCARD");


            // QPRODUCT and QPRODLINE tables use both values.
            modelBuilder.Entity<LG_001_01_QPRODUCT>()
                .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "QPRODUCT");

            modelBuilder.Entity<LG_001_01_QPRODLINE>()
                .ToTable("LG_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "QPRODLINE");

            // PRCLIST_SON_SATIS uses both values, unlike the FirmaNo-only PRCLIST view.
            modelBuilder.Entity<VW_001_01_PRCLIST_SON_SATIS>()
               .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "PRCLIST_SON_SATIS");


            // SLTRANS and SLTRANS_IN views use both values.
            modelBuilder.Entity<VW_001_01_SLTRANS>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SLTRANS");


            modelBuilder.Entity<VW_001_01_SLTRANS_IN>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SLTRANS_IN");

            // CLEKSTRE view uses both values.
            modelBuilder.Entity<VW_001_01_CLEKSTRE>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLEKSTRE");


            // SALES_ITEMS, M120_CARI_FAVORI_URUNLER, KAMPANYA and SHIPINFO views get FirmaNo only.
            modelBuilder.Entity<VW_001_SALES_ITEMS>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SALES_ITEMS");


            modelBuilder.Entity<VW_001_M120_CARI_FAVORI_URUNLER>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "M120_CARI_FAVORI_URUNLER");

            modelBuilder.Entity<VW_001_KAMPANYA>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KAMPANYA");

            modelBuilder.Entity<VW_001_SHIPINFO>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SHIPINFO");

            // VARYANT and CLIENT_GEOPOS views use both values.
            modelBuilder.Entity<VW_001_01_VARYANT>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "VARYANT");

            modelBuilder.Entity<VW_001_01_CLIENT_GEOPOS>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CLIENT_GEOPOS");

            // MMX_CLIENT_LOCATION_DETAILS and the SOZLESME views get FirmaNo only.
            modelBuilder.Entity<VW_001_MMX_CLIENT_LOCATION_DETAILS>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "MMX_CLIENT_LOCATION_DETAILS");

            modelBuilder.Entity<VW_001_SOZLESME>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SOZLESME");

            modelBuilder.Entity<VW_001_SOZLESME_DETAY>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SOZLESME_DETAY");


            // MTP_LISTESI under ZEN_VW_ uses both values.
            modelBuilder.Entity<ZEN_VW_001_01_MTP_LISTESI>()
            .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MTP_LISTESI");

            // GAZ_REFERANS_DEGER and ENTEGRASYON_FIRMA_ESLESTIRME under ZEN_VW_ get FirmaNo only.
            modelBuilder.Entity<ZEN_VW_001_GAZ_REFERANS_DEGER>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "GAZ_REFERANS_DEGER");

            modelBuilder.Entity<ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ENTEGRASYON_FIRMA_ESLESTIRME");

            // MMX_ with FirmaNo only, giving MMX_{FirmaNo}_M120_CARI_FAVORI_URUNLER.
            modelBuilder.Entity<MMX_001_M120_CARI_FAVORI_URUNLER>()
           .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "M120_CARI_FAVORI_URUNLER");


            // SAYIM and YAZARKASA under MMX_ get FirmaNo only.
            modelBuilder.Entity<MMX_001_SAYIM>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SAYIM");
            modelBuilder.Entity<MMX_001_YAZARKASA>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "YAZARKASA");

            // KATEGORI, SETTING and M120_SETTING under MMX_ get FirmaNo only.
            modelBuilder.Entity<MMX_001_KATEGORI>()
             .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KATEGORI");

            modelBuilder.Entity<MMX_001_SETTING>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SETTING");

            modelBuilder.Entity<MMX_001_M120_SETTING>()
            .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "M120_SETTING");
                

            // The table uses MMX_{FirmaNo}_{DonemNo}_ and its view uses
            // VW_MMX_{FirmaNo}_{DonemNo}_ with the same suffix, so both resolve against one pair.
            modelBuilder.Entity<MMX_001_01_COLLECTION_PAYMENT>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "COLLECTION_PAYMENT");
            modelBuilder.Entity<VW_MMX_001_01_COLLECTION_PAYMENT>()
              .ToTable("VW_MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "COLLECTION_PAYMENT");
            // Here VW_ comes before FirmaNo and MMX_ sits in the suffix: VW_{FirmaNo}_MMX_SAYIM.
            modelBuilder.Entity<VW_001_MMX_SAYIM>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "MMX_SAYIM");
            modelBuilder.Entity<VW_001_MMX_CLIENT>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "MMX_CLIENT");

            // ITEM_CHARASSGN view gets FirmaNo only.
            modelBuilder.Entity<VW_001_ITEM_CHARASSGN>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ITEM_CHARASSGN");

            // BILDIRIM and BILDIRIM_HAREKET under MMX_ get FirmaNo only.
            modelBuilder.Entity<MMX_001_BILDIRIM>()
            .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BILDIRIM");

            modelBuilder.Entity<MMX_001_BILDIRIM_HAREKET>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BILDIRIM_HAREKET");

            // The BILDIRIM views and MMX_LOG view get FirmaNo only.
            modelBuilder.Entity<VW_001_BILDIRIM>()
           .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BILDIRIM");
            modelBuilder.Entity<VW_001_BILDIRIM_HAREKET>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "BILDIRIM_HAREKET");
            modelBuilder.Entity<VW_001_MMX_LOG>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "MMX_LOG");

            // ZIYARET tables under MMX_ get FirmaNo only.
            modelBuilder.Entity<MMX_001_ZIYARET>()
               .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ZIYARET");
            modelBuilder.Entity<MMX_001_ZIYARET_DETAY>()
               .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ZIYARET_DETAY");

            // The ZIYARET views use the VW_MMX_ order, for example VW_MMX_003_ZIYARET for FirmaNo
            // "003".
            modelBuilder.Entity<VW_MMX_001_ZIYARET>()
              .ToTable("VW_MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ZIYARET");
            modelBuilder.Entity<VW_MMX_001_ZIYARET_DETAY>()
              .ToTable("VW_MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ZIYARET_DETAY");



            // SAYILMAYAN_URUNLER view gets FirmaNo only.
            modelBuilder.Entity<VW_001_SAYILMAYAN_URUNLER>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "SAYILMAYAN_URUNLER");

            // ALIM_SATIM, KARLILIK_ANALIZI, AYRINTILI_TAHSILAT_ODEME, GENEL_DURUM_RAPORU and
            // DEMANDLINE views use both values.
            modelBuilder.Entity<VW_001_01_ALIM_SATIM>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ALIM_SATIM");

            modelBuilder.Entity<VW_001_01_KARLILIK_ANALIZI>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "KARLILIK_ANALIZI");

            modelBuilder.Entity<VW_001_01_AYRINTILI_TAHSILAT_ODEME>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "AYRINTILI_TAHSILAT_ODEME");

            modelBuilder.Entity<VW_001_01_GENEL_DURUM_RAPORU>()
               .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "GENEL_DURUM_RAPORU");

            modelBuilder.Entity<VW_001_01_DEMANDLINE>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DEMANDLINE");


            // GENEL_STATIC view gets FirmaNo only.
            modelBuilder.Entity<VW_001_GENEL_STATIC>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "GENEL_STATIC");

            // The CURRENCY_TYPE view uses VW_MMX_ with FirmaNo only.
            modelBuilder.Entity<VW_MMX_001_CURRENCY_TYPE>()
            .ToTable("VW_MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "CURRENCY_TYPE");


            // BANKA_DURUM, BANKA_HAREKET and MALZEME_DURUMU views use both values.
            modelBuilder.Entity<VW_001_01_BANKA_DURUM>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BANKA_DURUM");

            modelBuilder.Entity<VW_001_01_BANKA_HAREKET>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "BANKA_HAREKET");

            modelBuilder.Entity<VW_001_01_MALZEME_DURUMU>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MALZEME_DURUMU");

            // CEKSENET_KISMI_ODEMELER, CSCARD_WITH_CSPAY and ALIS_SATIS_CIRO views use both
            // values.
            modelBuilder.Entity<VW_001_01_CEKSENET_KISMI_ODEMELER>()
            .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CEKSENET_KISMI_ODEMELER");

            modelBuilder.Entity<VW_001_01_CSCARD_WITH_CSPAY>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSCARD_WITH_CSPAY");

            modelBuilder.Entity<VW_001_01_ALIS_SATIS_CIRO>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ALIS_SATIS_CIRO");

            // SAYIM_SERILOT under MMX_ uses both values.
            modelBuilder.Entity<MMX_001_01_SAYIM_SERILOT>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SAYIM_SERILOT");
            // ZEN_ without VW_ and with both values, for example
            // ZEN_001_02_TUP_KIMLIK_KARTI_SAYIM.
            modelBuilder.Entity<ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM>()
              .ToTable("ZEN_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_KIMLIK_KARTI_SAYIM");
            modelBuilder.Entity<ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET>()
              .ToTable("ZEN_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_KIMLIK_KARTI_SAYIM_HAREKET");
            // SAYIM_SERILOT and EMANET_VERILEN views use both values.
            modelBuilder.Entity<VW_001_01_SAYIM_SERILOT>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SAYIM_SERILOT");

            modelBuilder.Entity<VW_001_01_EMANET_VERILEN>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "EMANET_VERILEN");

            // DUYURU_HABER, KATEGORI and URUN_KATEGORI tables and views get FirmaNo only.
            modelBuilder.Entity<MMX_001_DUYURU_HABER>()
              .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "DUYURU_HABER");

            modelBuilder.Entity<VW_001_DUYURU_HABER>()
              .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "DUYURU_HABER");

            modelBuilder.Entity<VW_001_KATEGORI>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KATEGORI");


            modelBuilder.Entity<MMX_001_URUN_KATEGORI>()
             .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + "URUN_KATEGORI");

            modelBuilder.Entity<VW_001_URUN_KATEGORI>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "URUN_KATEGORI");


            // ITEMS view gets FirmaNo only, matching the LG_ ITEMS table.
            modelBuilder.Entity<VW_001_ITEMS>()
             .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "ITEMS");

            // ITEMS_COST under MMX_ uses both values.
            modelBuilder.Entity<MMX_001_01_ITEMS_COST>()
              .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "ITEMS_COST");


            // DAGITIM_ROTASI and its detail table under MMX_ use both values.
            modelBuilder.Entity<MMX_001_01_DAGITIM_ROTASI>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DAGITIM_ROTASI");
            modelBuilder.Entity<MMX_001_01_DAGITIM_ROTASI_DETAY>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DAGITIM_ROTASI_DETAY");

            // A literal name, so every FirmaNo reads the same object.
            modelBuilder.Entity<VW_MMX_ADRES_BILGILERI>()
                .ToTable("VW_MMX_ADRES_BILGILERI");

            // DAGITIM_EMRI tables and the DAGITIM_EMRI_DETAY and MUSTERI_DAGILIMI views use both
            // values.
            modelBuilder.Entity<MMX_001_01_DAGITIM_EMRI>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DAGITIM_EMRI");

            modelBuilder.Entity<MMX_001_01_DAGITIM_EMRI_DETAY>()
                .ToTable("MMX_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DAGITIM_EMRI_DETAY");

            modelBuilder.Entity<VW_001_01_DAGITIM_EMRI_DETAY>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "DAGITIM_EMRI_DETAY");

            modelBuilder.Entity<VW_001_01_MUSTERI_DAGILIMI>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "MUSTERI_DAGILIMI");


            // These ZEN_VW_ views get FirmaNo only.
            modelBuilder.Entity<ZEN_VW_001_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "GAZ_TANIMI_OLMAYAN_TUP_CINSLERI");

            modelBuilder.Entity<ZEN_VW_001_TUP_GAZ_KULLANIM>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "TUP_GAZ_KULLANIM");

            modelBuilder.Entity<ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "FIYATI_OLMAYAN_GAZ_CINSLERI");

            modelBuilder.Entity<ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI");

            // SON_HAREKET_KAYITLARI_ILE and GAZ_TANK_LISTESI under ZEN_VW_ use both values.
            modelBuilder.Entity<ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE");

            modelBuilder.Entity<ZEN_VW_001_01_GAZ_TANK_LISTESI>()
           .ToTable("ZEN_VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "GAZ_TANK_LISTESI");

            // CL_SALES_ITEMS view uses both values.
            modelBuilder.Entity<VW_001_01_CL_SALES_ITEMS>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CL_SALES_ITEMS");


            // The GUNSONU views get FirmaNo only.
            modelBuilder.Entity<VW_001_RPR_GUNSONU>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "RPR_GUNSONU");
            modelBuilder.Entity<VW_001_RPR_GUNSONU_TEMP>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "RPR_GUNSONU_TEMP");
            modelBuilder.Entity<VW_001_CLFLINE_GUNSONU_TEMP>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "CLFLINE_GUNSONU_TEMP");
            // VW_DYN_ prefix with both values, for example VW_DYN_001_03_CARI_EXTRE.
            modelBuilder.Entity<VW_DYN_001_01_CARI_EXTRE>()
                .ToTable("VW_DYN_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CARI_EXTRE");

            // The PRCLIST view gets FirmaNo only.
            modelBuilder.Entity<VW_001_PRCLIST>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + "PRCLIST");

            // SL_HAREKET view uses both values.
            modelBuilder.Entity<VW_001_01_SL_HAREKET>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "SL_HAREKET");
            // No DbSet property exists for this type. The Entity call still adds it to the model
            // under the literal name L_DRIVERS, so code can reach it through Set<L_DRIVERS>().
            modelBuilder.Entity<L_DRIVERS>()
                .ToTable("L_DRIVERS");
          
            // CSHTOTS view uses both values.
            modelBuilder.Entity<VW_001_01_CSHTOTS>()
                .ToTable("VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_" + "CSHTOTS");
        }

    }
}
