/*
 * Fills a read-only rich text box with the license agreement in Polish or English, chosen from the
 * current culture, and lets OK close the dialog only while the accept box is ticked. The
 * constructor must run InitializeComponent before anything else so that the text box and checkbox
 * exist. It then alternates between setting the font at the caret and appending text, so headings
 * come out bold and body text regular. The checkbox handler copies its state into the OK button,
 * which starts disabled. The OK handler closes the form, whose result is the button's OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace VeltaLor
{
    public partial class LicenseForm : Form
    {
        /// <summary>
        /// Builds the whole agreement during construction, so the text is ready before the form is
        /// shown. Nothing here reacts if the culture changes after the form exists.
        /// </summary>
        public LicenseForm()
        {
            // Must come first: it creates rtbLicense, cbAccept and both buttons, makes the box
            // read-only with empty text and disables OK. Every line below touches those controls.
            InitializeComponent();

            // Only the exact culture names "pl" and "pl-PL" select Polish. Any other name, for
            // example "en-US", "de-DE" or the invariant culture, falls through to the English
            // branch.
            if (CultureInfo.CurrentCulture.Name == "pl" || CultureInfo.CurrentCulture.Name == "pl-PL")
            {
                #region LicensePolish
                // With nothing selected, SelectionFont sets the style at the caret. The box is
                // still empty, so the caret is at its end and the title appended next comes out
                // bold. The new Font copies the box's 12-point family and size and changes only
                // the style.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("UMOWA LICENCYJNA OPROGRAMOWANIA RalsaNix Trade Manager");                

                // Switches back to regular before the disclaimer. This styling relies on
                // AppendText leaving the caret at the end, so each font change affects only what
                // is appended after it. Nothing else moves the caret until the selection is reset
                // at the end.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);                               
                // One append holds the whole disclaimer. The + joins constant literals into a
                // single string, and the embedded blank lines separate its numbered points. It
                // ends without a newline because the next append begins with one.
                rtbLicense.AppendText
                (
                    "\n\nRalsaNix Trade Manager (zwany dalej też FTM) jest narzędziem służącym do składania zleceń na rynku Forex. W związku z tym przed użyciem należy zapoznać się i zaakceptować poniższe warunki użytkowania:\n\n" +
                    "1) Handlowanie walutami na rynku Forex z wykorzystaniem depozytu zabezpieczającego obarczone jest wysokim poziomem ryzyka i może nie być odpowiednie dla wszystkich inwestorów. Wysoki stopień lewarowania może działać zarówno na korzyść, jak i przeciwko Inwestorowi. Przed podjęciem decyzji o inwestowaniu za pomocą produktu RalsaNix Trade Manager na rynku Forex Inwestor powinien dogłębnie przeanalizować swoje cele inwestycyjne, poziom doświadczenia, a także apetyt na ryzyko. Istnieje możliwość, że Inwestor poniesie stratę części lub całości swojego depozytu początkowego i dlatego nie powinien on inwestować pieniędzy, na których stratę go nie stać. Inwestor powinien być w pełni świadomy całego ryzyka jakie towarzyszy inwestowaniu na rynku Forex i w przypadku posiadania jakichkolwiek wątpliwości powinien skonsultować je z niezależnym doradcą finansowym.\n\n" +
                    "2) RalsaNix nie ponosi żadnej odpowiedzialności za jakiekolwiek straty lub szkody dowolnego rodzaju, włączając wszelkie bezpośrednie, pośrednie lub wynikowe szkody, poniesione przez Inwestora w trakcie użytkowania produktu RalsaNix Trade Manager niezależnie czy jego działanie było prawidłowe czy wystąpiły błędy. Dlatego też zalecamy dogłębne przetestowanie i zapoznanie się z produktem RalsaNix Trade Manager na koncie DEMO zanim zaczniemy używać go na rachunku rzeczywistym.\n\n" +
                    "3) W przypadku zauważenia jakichkolwiek nieprawidłowości w działaniu produktu RalsaNix Trade Manager należy niezwłocznie wyłączyć program i zgłosić problem do firmy RalsaNix na adres email produkty@vendor.example\n\n" +
                    "Bez akceptacji powyższych warunków nie należy instalować ani używać  produktu RalsaNix Trade Manager."
                );

                // Regular style is already in effect here, so this call leaves the paragraph built
                // by the next three appends unchanged.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                // This paragraph is split over three appends, and nothing is inserted between
                // them, so each later piece must carry its own leading space or comma to join
                // correctly.
                rtbLicense.AppendText("\n\nPodejmując jakiekolwiek kroki w celu pobrania, konfiguracji, instalacji lub używania całości lub jakiejkolwiek części niniejszego produktu Użytkownik akceptuje wszelkie warunki wynikające z niniejszej umowy.");
                // The leading space continues the sentence from the previous append.
                rtbLicense.AppendText(" W przypadku nabycia niniejszego produktu do użytku przez przedsiębiorstwo Użytkownik oświadcza, że jest uprawniony do reprezentowania przedsiębiorstwa, dla którego zamierza pobrać produkt");
                // The leading comma completes the sentence begun in the previous piece. Without
                // it, the last word there and "i" would run together with no space.
                rtbLicense.AppendText(", i przyjęcia  w jego imieniu postanowień niniejszej umowy. Jeśli Użytkownik nie wyraża zgody, nie powinien pobierać instalować czy używać oprogramowania.");

                // Opens the party block in the regular style still in effect. Each party line is a
                // separate append that starts with a blank line.
                rtbLicense.AppendText("\n\nNINIEJSZA UMOWA LICENCYJNA OPROGRAMOWANIA (ZWANA DALEJ 'UMOWĄ LICENCYJNĄ') STANOWI PRAWNIE WIĄŻĄCĄ UMOWĘ ZAWARTĄ POMIĘDZY:");

                rtbLicense.AppendText("\n\nOsobą, która pobrała produkt i dokonuje zakupu licencji na oprogramowanie, zwaną dalej LICENCJOBIORCĄ");
                rtbLicense.AppendText("\n\na");
                // The second party's details close the block, still regular, before the first bold
                // section heading.
                rtbLicense.AppendText("\n\nfirmą RalsaNix Adam Nowak, z siedzibą na ulicy Przykładowej 1, 00-000 Miasto, NIP 0000000000, REGON 000000000, zwanym dalej LICENCJODAWCĄ");

                // Section 1 heading. Bold is set just before the heading and regular right after,
                // so only the heading and its leading line breaks are bold. All eight Polish
                // sections repeat this bold, heading, regular, body sequence.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                // Section numbers are literal text in each heading. Inserting or removing a
                // section means renumbering the later heading strings by hand.
                rtbLicense.AppendText("\n\n1. Produkt");                
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nPrzez produkt lub oprogramowanie w niniejszej umowie rozumiany jest RalsaNix Trade Manager");

                // Section 2 heading. If the regular reset that follows were dropped, the whole
                // body below would render bold.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n2. Własność");                
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                // The trailing space at the end of this body shows no visible gap because the next
                // append opens with its own blank-line break.
                rtbLicense.AppendText("\n\nLICENCJODAWCA jest właścicielem oprogramowania i związanych z nim wszelkich praw własności intelektualnej. Na oprogramowanie udzielana jest licencja; nie jest ono sprzedawane. Struktura, organizacja i kod oprogramowania posiadają wartość i są objęte tajemnicą handlową oraz zawierają poufne informacje należące do LICENCJODAWCY. Niniejsze oprogramowanie jest chronione na mocy prawa autorskiego, w tym (bez ograniczeń) prawa autorskiego obowiązującego w Polsce i innych krajach. ");

                // Section 3 heading. Its body is one long regular append.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n3. Licencja na produkt");                
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nZgodnie z warunkami niniejszej umowy LICENCJODAWCA przyznaje LICENCJOBIORCY osobistą, niewyłączną, nieprzekazywalną, ograniczoną licencję na instalację i użytkowanie produktu na wskazanym przez LICENCJOBIORCĘ rachunku brokerskim podanym podczas zakupu licencji. Poza wyraźnie opisanymi w niniejszej umowie wyjątkami, niniejsza umowa nie przekazuje LICENCJOBIORCY żadnych praw do własności intelektualnej zawartej w produkcie. Wszelkie nieprzyznane w wyraźny sposób prawa są zastrzeżone przez LICENCJODAWCĘ. Nie istnieją żadne prawa domniemane. LICENCJOBIORCA nie może zmieniać lub modyfikować oprogramowania ani tworzyć nowych wersji programu instalacyjnego dla oprogramowania. Wszelkie modyfikacjeproduktu możliwe są tylko za zgodą LICENCJODAWCY.");

                // Section 4 heading. The body is an intro line plus five numbered items, each a
                // separate regular append.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n4. Ograniczenia");                 
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                // No font change comes between this intro and the five items, so they all stay
                // regular.
                rtbLicense.AppendText("\n\nLICENCJOBIORCA nie jest uprawiony do żadnej z poniższych czynności: ");
                // Item numbers inside the section are literal prefixes too, so reordering items
                // needs their numbers edited to match.
                rtbLicense.AppendText("\n\n1.tworzenia prac pochodnych opartych na produkcie lub jakiejkolwiek jego części bez zgody LICENCJODAWCY;");
                rtbLicense.AppendText("\n\n2.powielania produktu w całości lub w części;");
                rtbLicense.AppendText("\n\n3.sprzedaży, licencjonowania, ujawniania, przekazywania lub udostępniania produktu w jakikolwiek inny sposób w całości lub w części na rzecz jakiejkolwiek osoby trzeciej;");
                rtbLicense.AppendText("\n\n4.zmiany, tłumaczenia, dekompilacji lub odtwarzania produktu lub jakiejkolwiek jego części, tylko w takim zakresie, kiedy jest to wyraźnie dozwolone przez obowiązujące prawo i zakazy wynikające z niniejszej umowy;");
                rtbLicense.AppendText("\n\n5.usuwania lub zmian jakichkolwiek powiadomień lub oznaczeń umieszczonych na produkcie.");

                // Section 5 heading, with the same bold-then-regular pair around it.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n5. Aktualizacje");                
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nJeśli LICENCJOBIORCA uzyskuje aktualizację lub uaktualnienie („Aktualizacja”) oprogramowania lub jego nową wersję, musi posiadać ważną licencję na wcześniejszą wersję oprogramowania, aby korzystać z Aktualizacji. Wszelkie dostarczane Aktualizacje podlegają postanowieniom i warunkom niniejszej umowy. Jeśli Użytkownik uzyskuje Aktualizację, może dalej korzystać z poprzedniej wersji oprogramowania, którą posiada, przechowuje lub nadzoruje. LICENCJODAWCA nie ma obowiązku udzielania pomocy w zakresie wcześniejszych wersji oprogramowania, kiedy dostępna jest Aktualizacja. Niniejsza umowa nie zobowiązuje LICENCJODAWCY do zapewnienia wsparcia, obsługi, Aktualizacji lub modyfikacji produktu");

                // Section 6 heading. Four numbered items follow as separate regular appends.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n6. Ograniczenie odpowiedzialności");                
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);  
                rtbLicense.AppendText("\n\n1. LICENCJODAWCA nie udziela żadnych gwarancji, zapewnień ani obietnic  ponad te, które są wyraźnie określone w niniejszej Umowie, a LICENCJOBIORCA przyjmuje na siebie ryzyko wynikające ze skutków korzystania lub niemożności korzystania z Oprogramowania.");
                rtbLicense.AppendText("\n\n2. LICENCJODAWCA nie gwarantuje, iż Oprogramowanie spełni wymagania LICENCJOBIORCY lub że Oprogramowanie będzie działało bez przeszkód.");
                rtbLicense.AppendText("\n\n3. W maksymalnym zakresie dopuszczonym przez właściwe prawa LICENCJODAWCA nie będzie w żadnym wypadku ponosić odpowiedzialności względem LICENCJOBIORCY, Klientów LICENCJOBIORCY lub innych Użytkowników w zakresie jakichkolwiek szkód specjalnych, przypadkowych, karnych, pośrednich lub wynikowych będących rezultatem użytkowania lub niemożności użytkowania produktu lub ego części wynikających  z postanowień niniejszej umowy (utraconych korzyści, informacji poufnych, przerw w działalności zawodowej,  utraty zdrowia, prywatności, niedopełniania obowiązków wykonywanych z zachowaniem należytej staranności, zaniedbania, finansowych lub jakichkolwiek innych szkód), nawet w przypadku niedotrzymania postanowień lub zakresu odpowiedzialności wynikających z umowy lub gwarancji, nawet jeśli LICENCJODAWCA został powiadomiony o możliwości wystąpienia takich szkód.");
                rtbLicense.AppendText("\n\n4. Cała odpowiedzialność LICENCJODAWCY za wszelkie szkody, które może ponieść LICENCJOBIORCA z jakiegokolwiek powodu, na mocy jakichkolwiek postanowień niniejszej umowy oraz wyłączne odszkodowania użytkownika za jakiekolwiek wcześniej wymienione straty będą ograniczone. Odszkodowanie wypłacane przez LICENCJODAWCĘ w żadnym wypadku nie może przekroczyć kwoty poniesionej przez LICENCJOBIORCĘ na nabycie niniejszego produktu.");

                // Section 7 heading. Its body is a single regular append.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n7. Odszkodowanie");                
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nAkceptując niniejszą umowę LICENCJOBIORCA zobowiązuje się do niepociągania do odpowiedzialności LICENCJODAWCĘ, jegopracowników, współpracowników i innych partnerów w przypadku jakichkolwiek pośrednich, przypadkowych, specjalnych, wynikowych lub przykładowych strat spowodowanych lub powiązanych z użytkowaniem produktu przez LICENCJOBIORCĘ lub powiązanych w jakikolwiek sposób z niniejszym produktem. ");
                
                // Section 8 heading. Its body spans three regular appends, each a paragraph that
                // starts with a blank line.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n8. Postanowienia ogólne ");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nNiniejsza umowa pomiędzy LICENCJOBIORCĄ a LICENCJODAWCĄ będzie regulowana i rozpatrywania zgodnie z prawem RP. Niniejsza umowa stanowi umowę pomiędzy LICENCJODAWCĄ a LICENCJOBIORCĄ i obejmuje użytkowanie produktu przez LICENCJOBIORCĘ oraz ma pierwszeństwo wobec jakichkolwiek wcześniejszych umów pomiędzy LICENCJOBIORCĄ a LICENCJODAWCĄ, odnoszących się do przedmiotu niniejszej umowy. ");
                rtbLicense.AppendText("\n\nJeżeli którekolwiek z postanowień niniejszej Umowy jest lub stanie się z jakichkolwiek przyczyn nieważne lub nieskuteczne, to nie narusza to ważności i skuteczności pozostałych postanowień. Strony są w takim przypadku zobowiązane do zastąpienia nieważnego lub nieskutecznego postanowienia takim, które w sensie gospodarczym najbardziej odpowiada ich pierwotnej intencji. Odpowiednio obowiązek ten odnosi się do sytuacji, gdy w trakcie wykonywania niniejszej Umowy wyniknie w niej luka wymagająca uzupełnienia.");
                rtbLicense.AppendText("\n\nOprogramowanie jest dostarczane z ograniczonymi prawami. Producentem jest LICENCJODAWCA. Logo LICENCJODAWCY oraz inne nazwy i znaki handlowe LICENCJODAWCY są znakami towarowymi LICENCJODAWCY.");                              

                // Runs only after the last append. It moves the caret from the end of the text
                // back to the start with nothing selected. A SelectionFont set after this point
                // would style the start rather than the end where AppendText adds text.
                rtbLicense.SelectionStart = 0;
                rtbLicense.SelectionLength = 0;
                // Replaces the caption that InitializeComponent gave the checkbox with the Polish
                // label. The English branch sets its own.
                cbAccept.Text = "Akceptuj";
                #endregion
            }
            else
            {
                #region LicenseEnglish
                // English branch. It uses the same caret-based styling as the Polish branch,
                // starting with a bold title in the empty box.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("RalsaNix Trade Manager SOFTWARE LICENSE AGREEMENT");
                
                // This regular setting covers the disclaimer and every append up to the section 1
                // heading, because no font change comes in between.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                // A single constant string joined with +. Embedded blank lines separate its
                // paragraphs, and it ends without a newline because the next append supplies one.
                rtbLicense.AppendText
                (
                    "\n\nRalsaNix Trade Manager (hereinafter referred to as FTM) is a tool for placing orders on the Forex market. Therefore, before using it read and accept the following conditions:\n\n" +
                    "1) Currency trading in the Forex market on margin carries a high level of risk and may not be suitable for all investors. The high degree of leverage may work against you as well as for you. Before making a decision on investing in the Forex market by RalsaNix Trade Manager, you should thoroughly consider your investment objectives, level of experience, and your risk appetite. The possibility exists that you can sustain a loss of some or all of your equity and therefore you should not invest money that you cannot afford to loose. You should be aware of all the risks associated with foreign exchange trading, and seek advice from an independent financial advisor if you have any doubts.\n\n" +
                    "2) RalsaNix shall not be liable for any loss or damage of any kind, including any direct, indirect or consequential damages incurred by the Investor while using RalsaNix Trade Manager whether its action was correct or not.  Therefore, we recommend you to thoroughly test and familiarize yourself with RalsaNix Trade Manager in a DEMO account before you start using it in your real account.\n\n" +
                    "3) If you notice any abnormality in RalsaNix Trade Manager immediately stop the program and report the problem to the RalsaNix company by sending an email on products@vendor.example address.\n\n" +
                    "Without the acceptance of the above conditions do not install or use RalsaNix Trade Manager."
                );                

                // One append holds the acceptance paragraph that the Polish branch builds from
                // three pieces, so here no joining spaces or commas need care.
                rtbLicense.AppendText("\n\nBy taking any steps to download, configure, install or use the entire product, or any part thereof, User accepts all the terms and conditions resulting from this Agreement. In case of purchasing this product for use by a company, User declares that he/she is authorised to represent the company for which he/she intends to download the product and accept the terms and conditions of this Agreement on behalf of the company. If User does not agree, he/she should not download, install or use the software.");
                
                // Starts the party block. This line and the three below are regular paragraphs,
                // each led by a blank line.
                rtbLicense.AppendText("\n\nTHIS SOFTWARE LICENSE AGREEMENT (hereinafter referred to as 'LA') IS A LEGALLY BINDING AGREEMENT BETWEEN:");
                
                rtbLicense.AppendText("\n\nA person who has downloaded the product and is purchasing a software license, hereinafter referred to as 'LICENSEE',");
                rtbLicense.AppendText("\n\nand");
                rtbLicense.AppendText("\n\nRalsaNix Adam Nowak, headquartered at ul. Przykładowa 1, 00-000 Miasto, NIP no.: 0000000000, REGON no.: 000 000 000, hereinafter referred to as 'LICENSOR'.");
                
                // Section 1 heading, matching the Polish section in the same position. Both
                // branches present eight sections in the same order and with the same bold/regular
                // pattern.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n1. Product");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nA product or software in this Agreement is understood as RalsaNix Trade Manager.");
                
                // Section 2 heading. Each heading gets bold just before it and regular just after,
                // so only the heading line is bold.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n2. Property");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nLICENSOR is the owner of the software and all related intellectual property rights. The software is licensed, not sold. The structure, organisation and the software code have value and are a trade secret; they contain confidential information that belongs to LICENSOR. The software is protected by copyright law, including (without limitation) copyright law binding in Poland and other countries. ");
                
                // Section 3 heading, followed by a single-append body.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n3. Product License");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nPursuant to the terms and conditions of this Agreement, LICENSOR grants LICENSEE a personal, non-exclusive, non-transferable limited license to install and use the product on the brokerage account indicated by LICENSEE when purchasing the license. Except for exceptions described in detail in this Agreement, the Agreement does not grant LICENSEE any rights to the intellectual property contained in the product. All rights not expressly granted are reserved to LICENSOR. There are no implied rights. LICENSEE shall not alter or modify the software nor create new versions of the software installer. All modifications of the product are possible only with the consent of LICENSOR.");
                
                // Section 4 heading. An intro line and five literally numbered items follow, all
                // regular.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n4. Limitations");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nLICENSEE is not entitled to any of the following:");
                rtbLicense.AppendText("\n\n1.development of derivative works based on the product, or any parts thereof, without the consent of LICENSOR;");
                rtbLicense.AppendText("\n\n2.duplication of the product, in whole or in part;");
                rtbLicense.AppendText("\n\n3.sale, licensing, disclosure, handing over or making the product available in any way, in whole or in part, to any third party;");
                rtbLicense.AppendText("\n\n4.modification, translation, decompilation or reproduction of the product, or any parts thereof, only to such extent as it is expressly permitted by the applicable law and prohibitions resulting from this Agreement;");
                rtbLicense.AppendText("\n\n5.removal or modification of any notifications or labels on the product.");

                // Section 5 heading. One regular append forms its body.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n5. Updates");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nIf LICENSEE receives an update or an upgrade ('Update') of the software or its new version, he/she must have a valid license for an earlier version of the software in order to use the Update. All Updates provided are subject to the terms and conditions of this Agreement. If User receives an Update, he/she may continue to use the previous version of the software that is in his/her possession, custody or control. LICENSOR has no obligation to provide assistance for previous versions of the software when its Update is available. The Agreement does not oblige LICENSOR to provide support, service, updates or modification of the product.");
                
                // Section 6 heading. Four literally numbered items follow, each its own regular
                // append.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n6. Limitation of Liability");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\n1.LICENSOR makes no guarantees, assurances or promises beyond those expressly set forth in this Agreement, and LICENSEE assumes the risk arising from the consequences of using or inability to use the Software.");
                rtbLicense.AppendText("\n\n2.LICENSOR does not guarantee that the Software will meet the requirements of LICENSEE or that the Software will operate smoothly.");
                rtbLicense.AppendText("\n\n3.To the maximum extent permitted by law, in no event shall LICENSOR be liable to LICENSEE, LICENSEE’S clients or other users for any special, incidental, punitive, indirect or consequential damages resulting from the use or inability to use the product, or any parts thereof, arising out of the terms and conditions of this Agreement (lost profits and confidential data, business interruption, health or privacy loss, failure to satisfy obligations exercised with due care, negligence, financial or any other damages), even in case of failure to satisfy the provisions or the scope of responsibility resulting from this Agreement or guarantee and even if LICENSOR has been advised of the possibility of such damages.");
                rtbLicense.AppendText("\n\n4.The entire liability of LICENSOR for any damages that may be incurred by LICENSEE for any reason, under any provisions of this Agreement and exclusive compensations to User for any losses previously mentioned will be limited. The compensation paid by LICENSOR shall in no event exceed the amount paid by LICENSEE to purchase the product.");
                
                // Section 7 heading, with a single-paragraph body.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n7. Compensation");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nBy accepting this Agreement, LICENSEE agrees not to hold LICENSOR, its employees, affiliates and other partners liable for any indirect, incidental, special, consequential or exemplary loss caused by or related to the use of the product by LICENSEE or related in any way with this product.");
                
                // Section 8 heading. Three regular paragraphs follow, each led by a blank line.
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Bold);
                rtbLicense.AppendText("\n\n8. General Provisions");
                rtbLicense.SelectionFont = new Font(rtbLicense.Font, FontStyle.Regular);
                rtbLicense.AppendText("\n\nThis Agreement between LICENSEE and LICENSOR shall be governed by and construed in accordance with the laws of the Republic of Poland. This Agreement is a contract between LICENSOR and LICENSEE; it covers the use of the product by LICENSEE, and shall take precedence over any previous agreements between LICENSEE and LICENSOR relating to the subject matter of this Agreement.");
                rtbLicense.AppendText("\n\nIn the event any of the terms and conditions of this Agreement is or becomes invalid or ineffective for any reason, it shall not affect the validity and effectiveness of the remaining terms and conditions. In such case, the parties are obliged to replace the invalid or ineffective provision with the one that is the most suited to its original intent ineconomic terms. Accordingly, this obligation applies to a situation where a gap in the Agreement that needs to be filled results during the performance of this Agreement.");
                rtbLicense.AppendText("\n\nThe software is provided with restricted rights. It is produced by LICENSOR. The logo of LICENSOR, other trade names and commercial marks of LICENSOR are trademarks of LICENSOR.");

                // The same caret reset as in the Polish branch, done after the final append.
                rtbLicense.SelectionStart = 0;
                rtbLicense.SelectionLength = 0;
                // The English caption, which is also shown for every culture other than the two
                // Polish names.
                cbAccept.Text = "Accept";
                #endregion
            }
        }

        /// <summary>
        /// InitializeComponent wires this to CheckedChanged and creates OK disabled. OK becomes
        /// usable only while the box is ticked, and unticking disables it again.
        /// </summary>
        private void cbAccept_CheckedChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = cbAccept.Checked;
        }
        
        /// <summary>
        /// InitializeComponent wires this to the OK button's Click. That button's DialogResult is
        /// OK, so the form reports OK after closing here. Escape or the Cancel button give Cancel
        /// through the form's CancelButton.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Close ends the form whether it was shown modally or not. For a modeless form, the
            // button's result alone would not close it.
            Close();
        }
    }
}
