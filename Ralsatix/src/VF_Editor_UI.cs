/*
 * Editor-side support for a material inspector: display tables, shared editor state and a few
 * small routines, all as static members of a partial UI class. Most of the file is parallel
 * value/name arrays that pair a stored integer with a display label. The rest is state that lives
 * for the editor session: clipboard-style copy buffers, foldout animation state, reflection
 * caches, and a ten-slot cache of material keywords keyed by asset path. remember_material_context
 * fills that cache and lookup_material_context reads it back; a lookup only hits if the same path
 * was stored last in its slot. A watcher class checks, after an inspector change, whether the
 * edited material's GUID is in the preset set, and if so raises the edit_presets_anyway flag.
 */
using UnityEngine;
using UnityEditor;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Declared in the global namespace, so code inside Ralsatix refers to it as
/// global::Editor_Context. One instance is one entry in UI.context_cache, and it is reused when its
/// slot is written again.
/// </summary>
public class Editor_Context {
    /// <summary>
    /// The path this entry was stored under. lookup_material_context compares it with the requested
    /// path to tell a real hit from another path that hashed to the same slot.
    /// </summary>
    public string asset_path;
    /// <summary>
    /// Holds whatever Material.shaderKeywords returned when the entry was written, and is returned
    /// as-is on a cache hit.
    /// </summary>
    public string[] keywords;
}


namespace Ralsatix {
    public static partial class UI {
        /// <summary>
        /// Four distinct integer codes, 0 to 3, for the four actions their names give; they are
        /// private to the class.
        /// </summary>
        const int RENAME = 0;
        const int ADD_KEYWORD = 1;
        const int REMOVE_KEYWORD = 2;
        const int DISCARD = 3;

        /// <summary>
        /// The value and name arrays in this class are read as pairs by index: the name at position
        /// i labels the value at position i. Here the values equal their positions, so "UV3" is 3.
        /// </summary>
        public static int[] UV_SOURCE_VALUES = {0, 1, 2, 3, 4, 5, 6, 7};
        public static string[] UV_SOURCE_NAMES = { "UV0", "UV1", "UV2", "UV3", "UV4", "UV5", "UV6", "UV7" };

        /// <summary>
        /// Counts start at 1, not 0, so the value at position i is i + 1: the name "2" pairs with
        /// 2.
        /// </summary>
        public static int[] EYE_COUNT_VALUES = {1, 2, 3, 4};
        public static string[] EYE_COUNT_NAMES = { "1", "2", "3", "4" };

        /// <summary>
        /// A set of asset GUID strings checked by multi_value_watcher.post_logic. The value tested
        /// is whatever lookup_material_guid returns for the inspected target. A HashSet makes that
        /// Contains check a hash lookup, not a scan through every entry.
        /// </summary>
        public static HashSet<string> PRESET_MATERIAL_GUIDS = new HashSet<string>() {
            "eb0e9185512bec04c8f530631c62d9fd",
            "f96ccb3cc117a21488b3aea7b284c223",
            "8d31c5b0e1173f540ab366112514978d",
            "22e90690ee984f549ab5a9acdde1abf7",
            "4df544b65979c7f458a9a0745e1e8eda",
            "90d4fdd035f745b49bd593826afad398",
            "5e1a1fd7b5c5744498171df995561bbf",
            "04997df11bb95d342a0c057f759aa5fe",
            "15969af87b16dbe43958907ed4799157",
            "a985b7c5699dad742871f8ee35496aa5",
            "142e8f5f7166b93459f4d9536f0c123f",
            "504707bd2615bbd4892b09970e9af20e",
            "27c73bd215d3ef74da5efdf58f9ba879",
            "2891aca1f70fbba43bf47578fd059ba8",
            "32cb0e52ffad7934c9163de33b5fbcc9",
            "4700386fcf745ea40b404e3222fd3dc6",
            "200f616e8de5c484eae7aebad98ccffb",
            "5ad3504f52c9bfb48941dce75d9ec605",
            "172619971f5e2ee418cd354acd03605c",
            "9e91f2815d48be848afa7588b6213a25",
            "2cf9ecadbbdd43f449609e9cf21da7da",
            "0897396a84508574596e9333a69cbb63",
            "0ccab1334e3a1264198fcea31188d5f3",
            "7767adf1ebeb9a941913ab49695a374c",
            "233698311baed78448c4aba6fe8b2254",
            "8e46291c7ae20ef4ebb2cf2374382f01",
            "64b333ec4148a4f43b2c85b805953e1b",
            "77b15e2ec01c55c43a98109defbb1ade",
            "92191eeb55318e14692d9398a9ad9ad6",
            "4e4db20e1325b9a49ba58473f77b51b7",
            "b629dcf946df71e4e88c1a30d0d5bdd4",
            "b58407d358eef9e4485d8c0759662826",
            "f7884624858f70c42a49f24246e7b818",
            "1fe7a95697b139f4ca2905ec71c03cc5",
            "f14518cd0eb0c6e4aa2b3f3b0368bd5c",
            "8be3c22413daf5d4dbaddc2d9355d475",
            "fc5cdaff58387f24d9ce76e78e930175",
            "6afc1ac9a2dbf754ea1d6a3564c503e1",
            "64ad279914139c94da2529d679408d87",
            "f73cf26b9eb109b47a0c22e5262f09b0",
            "b13720d8ba59a7040bf994342f0150e5",
            "a6cd0d401449a0447badcec9ea8adacc",
            "f2541bba6245c7648bea3abbdd29c011",
            "1423a10c95dcd0d4089e2210c048aeae",
            "903efb6f9210086498735b2b09352000",
            "ffb60889d4b9c5e43ad4985a27b3fe3a",
            "c46fdeacc038ab94992dd1a374793002",
            "3535d710780e0b142bf08a9a79d443ea",
            "58ce4272d3cb4a445857c9b24549f4a7",
            "9698ba25cda0bfb4faeb306bdeeb6837",
            "5e57e4dba842a3742ac7d2004f10ef6b",
            "4c9fc2f86ef00d945905eeb348b39525",
            "0695b7ea57f596543a13a7eb15b0e5a0",
            "aca7c56c4aa592549bc9fe9fd785dea6",
            "b7ef8eaa857bf6747bdfaa676c90f3a9",
            "889471f2a54e8014b9c47d19b96e4cc5",
            "e339ab492b3d4db4ca3ae7d40a1079de",
            "602a677e25f3da24886c4b26d35c9ac6",
            "c558f2a746adf80408af967d5d3049c9",
            "1619ab2ad6f41264faef7836931ece91",
            "dcf2c8168de25db4ba135fff9ec6d650",
            "8729f9d8061488c4daf5710d3b57f45f",
            "5a34f68b1bef62a42a42acf16f21f674",
            "0c2c1bed7e99baf4aa8fb1ddb8379bd6",
            "6d942249d696f694da766eb10b7a9e13",
            "4b2412f015d13a443b0384d37e529012",
            "8cd72890cb5864b4bba9eee2e95b2b16",
            "715320544bd561a4aa4fc854754a0842",
            "082f1a3a83be3034083b675dba10a1cf",
            "513cab1e06c17984b9c02ee64d5d09d1",
            "bbd49797eac9caf449f0745672735104",
            "139cf371e7889d549affa2495d9334c4",
            "02946f04d8b7e214bbf82081bbdca03c",
            "c8fcad59c58fcef498477aca57e1ac89",
            "a71e09ff2f26a0d4fb7ab84a3e07d4ca",
            "29ff6b0c24f0f16469aa4223061e4192",
            "1450c354139571c4d8954fc90692d8a5",
            "9d004d444d96f384dbcc0b4887c10d33",
            "35a91b9e9ba329847af0322223923092",
            "af149a848b48f1f498a32b6846f3d75a",
            "e5b1fb82af8e6fa4599fcae9d6c5fc05",
            "63562cc9d228d0d4a86798517103d82d",
            "10178834e8d3adf47894dea8e17551ab",
            "2816048f645985248bb47c7566cd88af",
            "8829f28060677eb4bb9e66401ecedcb6",
            "a5b161b4b410b2f4fb3d3e5ece0866ee",
            "f9b528bbf8097ba4e93223eef5c66387",
            "a6b27119e608da84599aa62a6a64dc0c",
            "f910888adbe5fd34a835dc581fbd3bae",
            "97f289c59f791f14bbaefaf44fb47dc3",
            "83974b7acb53faa479001b5a643ccf2e",
            "64051a9d43b0309458161dcf41723990",
            "fe5ddb8d436741c408ae9ccb28cb46cf",
            "87f6cc56a5a502943b9405ea295d962c",
            "feee13cc9a7ae7f4c8154a886c377278",
            "c0b8a9cb17133e24aa3561bd9e084b0c",
            "f50384a6c84a7b14586b8386b331ee35",
            "8808270a3c10e4547a2b5602b6b828fa",
            "f813200a768dd654c98080fa3b865770",
            "b248e204dc3aa834b9aebebfb77c86d2",
            "58d7dde0171e70d43812ce0e9ef49253",
            "09e1c8cfd6ae7594ebccbe8b1d37e5a6",
            "8f7dc97a59e939a47b4a8a12c57ce527",
            "aa7245ee7904a77499c48c97f2252d8a",
            "1afbda68ceea8014a8d4b0596255f056",
            "9bba3ab947331f0489231fd92aeac6ab",
            "2367c7406a15bea498be9577710dcd0a",
            "eb62d36052c335448ad2803e70a9d21a",
            "3b62bfebb24eeeb4e9eeeacda0644f75",
            "ababc496df1965841bb59368904ac9ed",
            "05e3f837a62b15746b5b089f4aed2034",
            "57f4c839440c1544883e10ee581d4491",
            "1db747a589f6ea04dbc1767a8d3ccdc2",
            "1db747a589f6ea04dbc1767a8d3ccdc2",
            "76428e12e6759bb498bfe210301c05d1",
            "93e8e6a8cb6c93e468bcf4d65b7c81bc",
            "f8e2701df8bf16a49b7a3b076d457ff9",
            "43183f56314a2904a86f6b9abe80cb7b",
            "c0b398897cc53004198533a18e96156e",
            "96d6b0d400594e24d98b44ff3d1a57ef",
            "9bb6fabd3d3bb8c478d42245cfdb81f2",
            "67154845a268c344ab2df46c82f5f6f9",
            "3f4b6e4be60274b408b67b753e9b55f0",
            "55b7c84fa5df12349b4181db658d7760",
            "efe69d9c2e0b1424b89c1f0effd926cb",
            "a7aa944e314a03146a2bc9a14e215d37",
            "eea0fcab769f8b745b0f064bea1d8a5f",
            "76e1b08d11afcfa4fb60321363e85f72",
            "af6dda6b7abdfc540b862387e658d1b6",
            "3eaefc12ca925884f8a6c2dceea02790",
            "bc4d9d70330353b42af1d82b35ef2232",
            "624ef5d781487374c861d1795bea0bbe",
            "a4914af5b0658874db140c9f82b73dd7",
            "05979a209c4d8b94aa5c29e51f0edfd1",
            "58a6e9d1e87fd5f4b9eb5eb5d1a27da3",
            "c3ba17e9d2588324baea67381c7d0f31",
            "cb3a8af3a866de149a93de7eae798dba",
            "4097c9e9a68bf7d48a23cf6a45625cf6",
            "1903d3a5ac51d944aa42c974d4504e61",
            "219ce8142113eac4990a866918189bdf",
            "d7db2185985458f46bc609ca5bb6a3fb",
            "d5dcf40d1c16e4541b60a1e40ce392ad",
            "ff18a996dcac4d4409963fa9538c504f",
            "cd4f03151e6f32c4db6ac01593d4f8b0",
            "7c0c5c1dd192d50469de5f8098ff8464",
            "0ac2432de9ed0d7448c6975edbaa6bd6",
            "5923905588434de478f75ac47f2ac5e2",
            "cf73071481a6e0e4d9abe34c943c86a8",
            "e755249d467e823488360732c786276e",
            "e17e12b43170c1d4f9282e6dc44d35e8",
            "133a4a59e5a8bae478fc2d9783b3a557",
            "d29e21b53ffb96941ae382532fc3d8fb",
            "37d395f846a566640b1e5ba9d5020e62",
            "192c80463416da540960b9da34e46061",
            "5007a2a8da807fe41bcd5f712b24662b",
            "e279287db7b8c9640b6c093ae634241d",
            "ddd1b123f3ea9b14199bf01412364616",
            "055747e4413fac04bad16b8786c7e46e",
            "b4713dbaa0f0b4b46bf3a457ab2c9f67",
            "850d412d131dcc04abb67edb3b21053f",
            "df2803de1822a3b41bd3147b7195fc5e",
            "c45410f2ede2cd546ad042fe15d9b80a",
            "db765f7210c949441a3b53056772f8a3",
            "e33c4bc63e8a8ed40ad8eb813772fda6",
            "9ad4db33aba04814aae28df595b88e90",
            "20e9e033e845eeb42aa9aba371bf8454",
            "e801122dc2845e047bd52fcdc7461c9e",
            "36603ea4d3aad0d41acbf462cb4e7989",
            "3b6343a43ee1a694b9f55ed0b57c5481",
            "5d980f00ee08e974493a67d5028bf841",
            "79b922a7a00b96445aa79c2c923f5804",
            "119fb2e6480435b4f85e287302dbb7b3",
            "88086dad7fdd5594590de5ba52f26a8d",
            "2ef6b055321d3b74784a46ea7ebec1a3",
            "ba9309bc72b3afb429a56516dfb2b28b",
            "2fc512a77620d4442b4606ee143d88ea",
            "a90e44c2de0ae1840af4d3ebadae7616",
            "946619af36b3701469a6311da220d6eb",
            "bcf8e26dfb348ef4ba104bb798e6a4ce",
            "fbf90658b63fd4f4ab2fee4cee026217",
            "34ee8c0d69e5ae44ea083abe29d033fc",
            "94a15844cd4abf54582b1ca73c07a2db",
            "0e83a44cdb62380498b4a9d225551334",
            "d573f90152ab9c547891f30c1f023be2",
            "e8d230bf393604542bac2bd5f14a0764",
            "dfea27c5ac0e0f34b9ccdc764ace4fa8",
            "613e781a01babb949a8f7660c24ccc79",
            "58f545ef37fc9ab41a447c6b6f4f86d9",
            "48ee73246ac484f4c89b8c768035d27f",
            "c6cd6fb1e9fd31141bdcd92dee4a5055",
            "f6945320d7ae2ea4ab82520adf8ac1ec",
            "73a0e00c2aed8c242b5ebc135fbbf047",
            "1a738f9186a0f7140b24cd54eb256396",
            "54e79140d26936d47bcc8266767dade0",
            "d032e385d359f6341b3a445b21dc14cf",
            "650bb34ce9d2b3940a58ab7b5efb49f4",
            "d26ba06b56b622e4f80724a72b7c74d7",
            "ed6d670140357844697dfe9219391e60",
            "dfa0fb5f85d3dde45a052ea8e863b819",
            "b4fd26a3e5829ee4895304897b2f7c60",
            "4f486bab9ddc8d040acc7520fa5742d7",
            "07ab0d08cc9cdb34abfe58a1c9f73588",
            "4740bba107b645d4ba1ba3bfeec400cf",
            "5ff5542f45d7e5b46a170fedcd920e00",
            "8dc8b08b9a1ab6548b3a7f05c03e0554",
            "f9c8c6f4af313ff48b27e43042c93bad",
            "580705a26c9af4b4eacdd8c789469965",
            "f78a718122c4d97438d47c0eee228e87",
            "08e71ea3ec7bc8c4b8026c31e0526b53",
            "b403b3b377766244ca42e51b7a4a463f",
            "8f7b6e69444ec3c40a474d52a4c0931b",
            "e1a23f1ce43365f4a8e6295faa158ce1",
            "07fc680f5e00105498e488914063d036",
            "0cb4a0b0ad92d3f408eca8ca028c216a",
            "9b783a8df72877e4db0024442d2b0c82",
            "0db43bcf18655e742ba840fa234d60bf",
            "ac0c68374abef9646a4416bad9eafb94",
            "2ff58cf8396a0db4b8d8335484f12349",
            "ec5385e944e1ea04ea9eddc3472cd2a2",
            "4a2745ed2bba2f240adc2834634e3cd4",
            "2eded74b9be13334b8ed9f85eed09bf0",
            "9e799f2684cbe94458824970c553516c",
            "efd7506730f675e4a9a96c8dc4eeddd3",
            "f75517bf73d8d5b46b4542c169da3a65",
            "e53fd9bb812476f40bba6693a28205ee",
            "c23dd5108c21cf541872be61affc3c03",
            "ba2a6d0471ef492409833fbc8ba147ab",
            "4c09cc239e5f6dc4babe324d6e4f8b4c",
            "9037772e8c4d0b245a830557c7adfd58",
            "7a604587182e2f54588ae8410a0ce1b1",
            "ef8c41e5fa2de3944b5c384840661723",
            "4b52f120608d51145ac4916a35d83f1b",
            "e213479457f5444489ee8e0bce9dfda6",
            "7a65b1a7ff2798940bcd877b74e594ef",
            "52a6d78bb3283a54d8356138f150131e",
            "c3f65053c20264c44b4b5b462b3af99d",
            "6e6db5e1717bce642b3782e5f8e9565a",
            "4a122a8ccf488484694d545c0cfa0c7d",
            "f2d8ce7f73928fd44b4afd4ec61ae912",
            "5cc43e178aa677644838103e0f3395d3",
            "481b79c1a7116de40a2f88ab62b19d06",
            "3ee725091061dc34aa38940a149dcef2",
            "efdccbcb15056b547a3b14673d259a11",
            "338be7bd9aad22f4cb8c541a95ec88ba",
            "9fdc3018565118648919cc871cdfbe1d",
            "e13c17a07903a404da89f123c536ebfa",
            "925e28128c7542a4c953aefe5d8f0fee",
            "11852797e54348c4191157cf6c7df1ca",
            "67ec41e682dfd064ca565443716b7313",
            "6429d2cd05e598d42ae97a3864f8aea2",
            "15820f50bb0ab65478d0e1fa9c6a49bc",
            "bfeea09b5f8bcad44a5d5a89669b2421",
            "49ef152095e946c44b1dcf105734413d",
            "70e557e599d78d141a9f6439d1eaf9e2",
            "9b22908ef24def44f8de9b290493036a",
            "6db87bab7972bbe4985ef38362d3f397",
            "eecba7a85ab63b04ba4ad5c17b755b27",
            "aea6e4df551caee4197ea7833ac8eaf4",
            "4b46c933225381741b9b75065a34910f",
            "1967493f26fb78c4684bb8db870862a9",
            "1cb394f3f95668241a7311cf8f4dbf7a",
            "9e79f3c57092b2d4a963de59cdd45df5",
            "1cf5f5b7c7c4f9f4a9372bd038733f70",
            "50507812f0a0ba142a1fe7cd91a69439",
            "5efdf37fb3b74634da31fe3917fe7457",
            "223cd25c2ad2a3c458535205627f0867",
            "23bc0f0dcec40c14d91a497871eb87e4",
            "d2d920e265d12fe479e803187277498f",
            "ca73f55bce21a0346bcf8c49c2d6f9e2",
            "a767b6a8ea6e4c243b0042b9ac7b892c",
            "da4e4314f8ff8d44dbcb7369c75d74fa",
            "0741fa3f48c503047a3b430c56e022d1",
            "1bfa7fa5db8834a49b8cb964072ea528",
            "fe7958a1f817cdf4ca38f21e559977f2",
            "41be9325a447fb946a2c87467cae5143",
            "1c829fc3737165b43a37c3c6755a0e4b",
            "782f7a379b1937d4585593de9aa55418",
            "47b747cbf13648747badeb814ba67291",
            "356c9e92d7e566d49b0110ebbe57e0e1",
            "bba1efe3bd4a91841985b192b16ea4a9",
            "d057db585469e8440a74736eff369036",
            "1e5db061e8d380e4e8bb77510bbdeefa",
            "945cabb0b00bd2b499685a27b83e12f5",
            "fa173a442510f9e479416cbf609cb8cc",
            "d7696625afcc74340b15e180532fc425",
            "4f6e9c619d2b38c4692927916218dcac",
            "d6576d1a27076f840a1e672477e2eb42",
            "3769dff5dc2cf3d46b12a3f7c25cf8d4",
            "ed74929471e30f64c9a82caf945903b2",
            "0eb5e682e77dcb14babe3bf88267a884",
            "39ae4533a680e1c499f84f18f57b63a2",
            "1e544853916a00a48b4395aa0fb9f733",
            "9bc7a770c117e144b8519d9076527fa7",
            "f7f519729aa1ebe4382d840a1e2dee36",
            "7a66edd50306d5348ba270c26195e9b7",
            "ca8b67bf20b464549ad86c4f253e3045",
            "e587a149b3220be4c879280bfda0494c",
            "6b03c2fe73db5be40be2f0fa20af79d5",
            "12c25485501258342882c91592e00841",
            "f25765b1e75c2444b9ecee053ceda0f2",
            "51d90f78e5ea0e241852415866fd9ee4",
            "2c526c3f45edfa6428c8240b1ee59cbf",
            "347c1d57fbeced44b9e1d84991594e17",
            "ec4d979b899989341a4de02cf53d0719",
            "a57b44f0057b6c44f8250b9a62bac87a",
            "077775595134cff44ab872b10a2614f9",
            "37a6b15d75e17de4e9825461de34a45b",
            "d3fd50476afe0e749a8f8b9e5e23207a",
            "990df4f7a726f04488688bd83d0c4284",
            "6b438bf4d2912ff4f8ced61e28b73b22",
            "7cda9ebd6ef141241a4f08e62778f2c9",
            "7037782a154a84740a7d867cbab884fd",
            "4fb12091786e7fe4a9f5b1a41344593a",
            "2bf38daf61bb6c645baa448fccf1c2d7",
            "0d3caa3450100cb48befcc9d6979d317",
            "907fe9b1d1b35704ebeac583758f8490",
            "c7edef1b2aa7ba043ad23bdd13a40062",
            "608cc58615c06af4c964afa6376e5b72",
            "bbca73e4cdd86e045a71d1c6f3b4e028",
            "a8e5769dba17ee04d80d938b9cd78c11",
            "330e7207baa43fe4685154ca061df5a0",
            "5ea041c777a441544b1dde2f96cd75bf",
            "24711df1e2e80f145bcec7bb9e9dc2c4",
            "776bd67b2d8285749a617981bf04dd75",
            "78c6885344bb59540885caa7d4fa47b6",
            "0cf38beb234e72a4982b69a186c8c61d",
            "2732a5a3f36596b40837570a93918aeb",
            "a4046256e160bb7459b42dc7e96970a4",
            "39dabe775b17e284396d7e21260adac3",
            "fe25378f46eea394ca0bea7d59ebd144",
            "f575cb837c93b6241b6c2f8b39f42760",
            "0fc374ab8a6c6a040ac6c18aecdbfa1a",
            "0ed04ae44d63aa84a8f44f393d02a60f",
            "e12bc8022e2bb2b45a797a16add9115a",
            "21ec266e888e6d74ba89c526fe34bdac",
            "83a1b7acad308164faf588383e66f6a9",
            "eae7e5bfe50fed14dab7a8e150299c80",
            "4b2b79e3e3364dd4dbfe37217747deb3",
            "bc12c8e7098ce1545a55aa7502b98cf6",
            "1c8d5c48f991ad946ae0d728a28b1af6",
            "7e51f3b05376ec74d9ffab13fc3bc61a",
            "1cf52d2829b00484dac91d3624d504d1",
            "5bdd931aee1777b4f82ec42d6cdcae89",
            "67acd53b985847c4c9d6a532fca6a242",
            "438821bb690749747b698df6c3e6451b",
            "ef12203baed737b4ab604bc7b27076ce",
            "71b033a7e9d4b4146bb3c817223fdcfd",
            "83abdec9a9ef72246871d17c4d4a58eb",
            "c1e5c29cf3b048842b6b5dc58f1d9688",
            "d1a75c896585457409df8aefdcfeab37",
            "6a5917103a06b9d4ca32006d771592f3",
            "3d9c030cce6b554479e8fef9ce81f220",
            "5dc985cd6d3e6e24f98b11fa7e95962e",
            "68a44a152362b734998e4b36b3e350df",
            "2d006a30f03afbb4286698025d981fc3",
            "745212dc20ae7f84bb26fc8ffeb3da30",
            "8fdc211169bc2a1408cd062381599043",
            "d12096e2560889644b39da614d791426",
            "5f45d6a953e2b614781d18e0432e7e5b",
            "e6ca61dc9c5b1ae45bb9e7d54771366f",
            "3c25dbf3f308ab444b9494973e352eb3",
            "0a36e55a08e27ce4c87583591400ea5c",
            "edcecf96171ae364ab58465784c8072f",
            "9069f7accfb1bfc4fa2bb9ea5a60ee11",
            "d7e517250d0dec8418306f9968fddb57",
            "5e130bb6c07aaa34398612f23130eed3",
            "a420d57c864781743961662aa695597a",
            "2cc71732e73a06f48857e5a9a638484c",
            "aae88f9589a38e04883c03092ab09de1",
            "3986259986a7ade4e9f94360247d879c",
            "df0dd945b92264040bd1b3c585873268",
            "688d7590f3f807d4e97babfc77618a7a",
            "12ae63b569d25c449bb632c9e822ebbb",
            "e546302cded3cf346aec86cc82b820e8",
            "d6d05e843700b1742b47bba50ddda055",
            "dd46fd76e1ce7ca4087a801448fe6c94",
            "72b358bcee5347940b7824ba157dcc13",
            "d281921be800e6246bb83784891655b3",
            "de7b62101152c904c97c1a42a8699727",
            "5f2a4ab373d5d8d408638d20092e5ffd",
            "049359032858f09498d672e720e3f073",
            "0dd2dfcfb827101458198e61d68152b6",
            "e4b3d107f02782a46b179e094bd4eff5",
            "3bc1337917beebc41a443d6570e20b34",
            "34d0163b86371e64fbe360d326e8012f",
            "8cb0d662fdfd04f45adf1ba7ffb7d9fb",
            "75c075c13fe0adb49b1117da074f5faf",
            "5fbef7f35becee441908c1ee9e1bf2bc",
            "ea1f6902cd76e56499ce6390bcd37fee",
            "056ef4db59072e54cb2efd1eca9a909a",
            "3d143585667e43b4196632cf4660769d",
            "09336b83f608a2046985a44ecbdf8e98",
            "7abb5eb8e4cfdc345acbf33d06462c86",
            "e768a24b155c8324c85fec571e4406b6",
            "91108a8fd3d375b44943e09a31fd18e0",
            "f3fb2a0c06cdbb0409b0eddcc56b4a3b",
            "2dbb39b80a505b64eafb38563b80ad93",
            "7df081cebaf18b6469f1f6b0f158bdc5",
            "d821db1e9487da840b5c1326060f3510",
            "879d7061bb470af449e6cb540b4d4a1b",
            "cb8d2d165d0ffff43872b67793ec47b5",
            "490fd61597f3b3f46927e145bc2cc973",
            "1da34113d9798ae4ab4656d0706057c8",
            "b176b15b4932bc74f9f2861d2aa0e495",
            "778ed517cce4f744989241b4572d945a",
            "b5893019abc544e4f9146f4ff87db1f1",
            "9a41945f6daadbc408786f71ea6baa9c",
            "dc9b0af28d496aa45bc5e180831b58fc",
            "41670e8d9d0fc9a4b80404a84d6b55db",
            "806c536cdd38dbf4dbd53aea6d0289de",
            "800a1dcfcc1519a4fb634dcccd5feb5f",
            "0308b48532488344f88ee53aef8828dd",
            "d0375c5b5dc93424c869845c0d6420f1",
            "18e15b8c0d5e0c84e8bfc0f3d163c2ff",
            "4a0611c1aa67caa4f95e9c1acac4ee27",
            "75a31b7abbcc19d45875aed1cb1a664d",
            "5c8e8748ff2ca4d418ff04767adec523",
            "769a7b353720a664da2b49a36fbd55fe",
            "ae6f49a15c5f48b47aaaf1cfdd6c554e",
            "67eab3f5095c1e846bfb7d2bd990a206",
            "a6201729eaeac75448022b8bcaef10ca",
            "6cf1613c79fa98b4a881a544ea3b1ee9",
            "b874730f9b461474ea9736b99a9c65f4",
            "652e1c702354b21449d9042f8f0bb832",
            "5f09ce11084e58a42b543fce21424427",
            "087387582cfaab74687e9f9597cd8dcc",
            "1196efe0e77ee3d45a295e77b53c5d46",
            "a0c503336149b204d920d04c0beaa05b",
            "bf7c3ffbc3334184cbf4ed7370c1af5c",
            "3eeb04ce2d632b0438b710107834cc5a",
            "cb1b28536ab324a40b69288e487521f3",
            "098b8ce39253a0546a4bc2bcb4481c14",
            "9655e9cb30ad01541a03ca35ce51c41d",
            "db4e2b015488fb14dae1a4ec8701573e",
            "4f1c69ffd8c1dd540a14522b737edf4a",
            "58622f0f6b8b2294c9b92b75f756c43a",
            "4e276da5eda765a47a126b1dbb1d6f92",
            "af3b26d52eaafc14097258da7d8e1074",
            "a04538102c70a2449a13e782f7c00359",
            "6d9a5076d01db3143a838095dd295d15",
            "9a6271f6a6b29aa47ad26fe35cb588a5",
            "f2090a88bcb14714e9fe60e568465623",
            "07466b4b6a109364d9ac818c9ce05f58",
            "c8e7c115886b4514b97223d7550d7703",
            "62a6746b2334a2a44842285653ca8ece",
            "70b9eb5c1ea4e3f459c9d55f03a0a994",
            "9f275d81627c16f4da45b221fe9117d2",
            "e92a429c1e0bf224396763008104c941",
            "4fce1ef405404e24e81b9267d561616d",
            "acdad47aa9bd70d40aca36e3be97b5d6",
            "6daaf6249d94e65439954bcd96a140cc",
            "ec146c7d5c40ddd4ab3419701e0e36fe",
            "24ebb346b6b8b3e4c8049a27cbb1abf1",
            "335a8d927a4913546892e260c7da8a8f",
            "f232daddd1360f14d835a1220f519f8f",
            "3603cb0889e383f47b0a41547426d68b",
            "ee10c44390a46bc479d928c87f487872",
            "91d539a212e041145bfb4207de8dc080",
            "62a7bf1c39fed5b4bb164469a723a316",
            "f8160beb441d7f34283664e2876663f7",
            "4e119fb23ce2b89438e30b99cc236de1",
            "a11ee681577546747a41b1d99da9f571",
            "a09e6de2c99dec24fae4f3e0203c4d55",
            "4a503f57bb5202b439c5284d796a0952",
            "39571155ee6ab0649a04354fcc442f6f",
            "e7d85efd1dc076c4aa4a47a685c6abb3",
            "2133b46db0c4457419c03f5f2e284792",
            "d8240595c389f1c44a5a005e3313227d",
            "3321c0f3f19414c49b1fcd0379d8cdfa",
            "d355cd99f86a4eb46ba16d7cd69cae36",
            "9c7862ba790cee84fa3f85b504557779",
            "233b7375525a9e5438232161c6304ff1",
            "b41b47175d1915740a54dcf0b9295884",
            "31414bc34c422484397856806fd4a6cd",
            "25edd18e74dc8b6489e19a67163c954d",
            "4f268e1337ed3564193146a3f197c1ef",
            "2bd31a0380c2e9540aaa7df7fb0e86b9",
            "09478e652597a2e408de403099ae501a",
            "91cf3aa0a632afa4392bcdfac17d4971",
            "156c689718b552245a6e7bd3f4614cb8",
            "0d4c385a853b43b4990ac717747f11dd",
            "51c5d7e458ec99048b17531510bcb86a",
            "68377ba19c2a7ea49806b568d1779dd6",
            "6cd964e4ed256094485b17a0d6db5188",
            "15deb1325331c2646a0223aa2e1e3e0a",
            "49966bcee30b23943b42da1dc4d89b3c",
            "1d9e8669ada56d54bab5d7628d24c25a",
            "8d0d23dcd0ed90d49b4e3173e0679dac",
            "a61529e9002b2fc4cbb4438828dcc987",
            "1c5287f7dcc5e184289f350b52f5661a",
            "47a5e4cf9b36eb2478a44749fa64ecbc",
            "a17969d0400de044892c3035c51a2683",
            "2e0bf1fcf80fdf5488f12f65f64a8fca",
            "b9e060b7dbdc2844386f3159e8a9145d",
            "995affa6b94a5574ab8fab95b6a6fa52",
            "a06683f83248caf4182d94bb79159370",
            "e8b8ca01650f65548804acab53fe8cbb",
            "3a2e95aed877a5046a705b4c74f91b5b",
            "10a05915709062144aab86867f8272b8",
            "dbdebfd2e221f8245a5cdf808d14c905",
            "67869c0ee3262f7448448eddf9a0e4ca",
            "ce1447ec0f76e2140a2d5b920fa08bd9",
            "d68a54476392e774bbf6b7d48f5d18d3",
            "7bf2cd9ff6a449b469c41a65c33345db",
            "7f3d22f8423571543842ad301690a0c5",
            "f460193a17442124cbd1df1d5e470220",
            "522f117967375e048aa120708b03c3e3",
            "76c595dbba7314644992281d1bf2de37",
            "3c052daa179b66647ab44da433b13e26"
        };

        /// <summary>
        /// Label texts kept in public static fields, so any code that reads them at draw time shows
        /// whatever value they hold then.
        /// </summary>
        public static string copy_to_clipboard_text = "Copy to Clipboard";
        public static string paste_from_clipboard_text = "Paste from Clipboard";
        /// <summary>
        /// A single MaterialProperty built with the parameterless constructor, shared by every user
        /// of this class, not one created per call.
        /// </summary>
        static MaterialProperty EMPTY_MATERIAL_PROP = new MaterialProperty();

        /// <summary>
        /// Stored numbers are not in display order. Tracing the pairs: "Opaque" is 0, "Dithered
        /// Transparency" is 2, "Cutout Transparency" is 3 and "Transparent", shown last, is 1.
        /// Reordering the labels without reordering the values in the same way would change what
        /// each choice stores.
        /// </summary>
        public static int[] RENDERING_MODE_VALUES = new int[]{ 0, 2, 3, 1 };
        public static string[] RENDERING_MODE_NAMES = new string[]{ "Opaque", "Dithered Transparency", "Cutout Transparency", "Transparent" };

        /// <summary>
        /// Values follow positions: "Normal" 0, "Focus" 1, "Screenspace" 2.
        /// </summary>
        public static int[] SHADER_VARIANT_VALUES = new int[]{ 0, 1, 2 };
        public static string[] SHADER_VARIANT_NAMES = new string[]{ "Normal", "Focus", "Screenspace" };

        /// <summary>
        /// Two modes, 0 "Simple" and 1 "Front &amp; Back Faces".
        /// </summary>
        public static int[] STENCIL_MODE_VALUES = new int[]{ 0, 1 };
        public static string[] STENCIL_MODE_NAMES = new string[]{ "Simple", "Front & Back Faces" };

        /// <summary>
        /// This pair lists names before values, unlike most pairs here, but the rule is the same:
        /// "Decal" 0, "Distance" 1, "Follow Shape" 2.
        /// </summary>
        public static string[] SIMPLE_AUGMENT_UV_SOURCE_NAMES = new string[] { "Decal", "Distance", "Follow Shape" };
        public static int[] SIMPLE_AUGMENT_UV_SOURCE_VALUES = new int[]{ 0, 1, 2 };

        /// <summary>
        /// Ten slots, numbered 0 to 9 in display order. Positions 4 to 6 are the three "Aux" slots;
        /// several other tables reuse these numbers.
        /// </summary>
        public static int[] MODULATOR_SLOT_VALUES = new int[]{ 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        public static string[] MODULATOR_SLOT_NAMES = new string[]{"Simple 1", "Simple 2", "Simple 3", "Simple 4", "Aux/1", "Aux/2", "Aux/3", "Distance", "Rim", "Dissolve"};
        /// <summary>
        /// The first four entries of the slot table, with the same numbers: only the "Simple"
        /// slots, 0 to 3.
        /// </summary>
        public static int[] VS_MODULATOR_VALUES = new int[]{ 0, 1, 2, 3 };
        public static string[] VS_MODULATOR_NAMES = new string[]{"Simple 1", "Simple 2", "Simple 3", "Simple 4"};

        /// <summary>
        /// 0 stands for "Disabled". The other three values, 4, 5 and 6, are the same numbers
        /// MODULATOR_SLOT_VALUES pairs with "Aux/1", "Aux/2" and "Aux/3". These arrays therefore
        /// cannot be renumbered on their own without moving apart from the slot table.
        /// </summary>
        public static int[] WRITE_TO_MODULATOR_VALUES = new int[]{ 0, 4, 5, 6 };
        public static string[] WRITE_TO_MODULATOR_NAMES = new string[]{ "Disabled", "Write to Aux 1", "Write to Aux 2", "Write to Aux 3" };

        /// <summary>
        /// Four waveform labels, values 0 to 3 in display order.
        /// </summary>
        public static int[] SIMPLE_MODULATOR_TYPE_VALUES = new int[]{ 0, 1, 2, 3 };
        public static string[] SIMPLE_MODULATOR_TYPE_NAMES = new string[]{ "Sin", "Square", "Saw", "Triangle" };

        /// <summary>
        /// Four numbered configurations, 0 to 3, then "Advanced" as 4.
        /// </summary>
        public static int[]   UV_CENTER_VALUES = new int[] {0, 1, 2, 3, 4};
        public static string[] UV_CENTER_NAMES = new string [] {"Config 1", "Config 2", "Config 3", "Config 4", "Advanced"};

        /// <summary>
        /// Out of order: "Circular" 0, "Square" 2, "Rounded Square" 1. "Square" has a different
        /// number here than in SDF_SHAPE_VALUES, so the two tables cannot share values.
        /// </summary>
        public static int[] METRIC_SHAPE_VALUES = new int[]  { 0, 2, 1 };
        public static string[] METRIC_SHAPE_NAMES = new string[] { "Circular", "Square", "Rounded Square" };

        /// <summary>
        /// Seven shapes. The last two are swapped relative to their positions: "Square" is 6 and
        /// "Rounded Square" is 5, while the first five follow their positions, 0 to 4.
        /// </summary>
        public static int[] SDF_SHAPE_VALUES = new int[]  { 0, 1, 2, 3, 4, 6, 5 };
        public static string[] SDF_SHAPE_NAMES = new string[] { "Circular", "Line Segment", "Polygon", "Heart", "Spiral", "Square", "Rounded Square" };

                                          // Standard, Add,     Multiply, Difference, Subtract
        public static string[] BLEND_MODE_NAMES =  new string[]{ "Standard", "Add",    "Multiply", "Difference", "Subtract" };
        /// <summary>
        /// Paired with the names above. The last two values jump: "Difference" is 18 and "Subtract"
        /// is 20, not 3 and 4, so a position cannot be used in place of the stored value.
        /// </summary>
        public static int[]    BLEND_MODE_VALUES = new int[]{ 0,            1,        2,          18,           20 };

        
        /// <summary>
        /// A typed snapshot held between a copy and a paste. Most object fields have a System.Type
        /// field next to them that records a type; foldouts has no such partner. Everything is
        /// public and untyped (object), so readers must cast.
        /// </summary>
        public class Copy_Buffer {
            public System.Type view_type;
            public System.Type state_type;
            public System.Type data_type;
            public System.Type color_type;
            public System.Type float_type;
            /// <summary>
            /// An array of types kept next to data_type, one per entry, for types that belong to
            /// the data part of the snapshot.
            /// </summary>
            public System.Type[] data_subtypes;
            public object state;
            public object data;
            public object view;
            public object color;
            /// <summary>
            /// Stored as plain object with no type field beside it, unlike state, data, view and
            /// color.
            /// </summary>
            public object foldouts;
            /// <summary>
            /// Float values keyed by name, kept apart from the object fields.
            /// </summary>
            public Dictionary<string, float> float_fields;
        }
        /// <summary>
        /// One buffer per string key. Storing under a key that already exists replaces the earlier
        /// buffer through the indexer, while Dictionary.Add would throw.
        /// </summary>
        public static Dictionary<string, Copy_Buffer> copy_buffers = new Dictionary<string, Copy_Buffer>();

        /// <summary>
        /// A visibility flag per string key. A key that was never set is absent, not false, so
        /// reads must go through TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<string, bool> show_modulator_state = new Dictionary<string, bool>();

        /// <summary>
        /// Each fallback group has three parallel arrays: value, display name and tag string, all
        /// indexed alike. For cull type, position 1 pairs value 1, "DoubleSided" and tag
        /// "DoubleSided".
        /// </summary>
        public static int[] FALLBACK_CULL_TYPE_VALUES = {0, 1};
        public static string[] FALLBACK_CULL_TYPE_NAMES = {"OneSided", "DoubleSided"};
        /// <summary>
        /// The first tag is empty while the second repeats the display name.
        /// </summary>
        public static string[] FALLBACK_CULL_TYPE_TAG_STRINGS = {"", "DoubleSided" };

        /// <summary>
        /// Values 0 to 3 in order. The tag strings below match the names except at position 0.
        /// </summary>
        public static int[] FALLBACK_RENDER_TYPE_VALUES    = {       0,         1,             2,       3};
        public static string[] FALLBACK_RENDER_TYPE_NAMES   = {"Opaque", "Transparent", "Cutout", "Fade"};
        public static string[] FALLBACK_RENDER_TYPE_TAG_STRINGS = {"", "Transparent", "Cutout", "Fade"};

        /// <summary>
        /// Nine shaders numbered 0 to 8 in display order.
        /// </summary>
        public static int[] FALLBACK_SHADER_VALUES         = {         0,          1,          2,       3,        4,       5,        6,            7,        8};
        public static string [] FALLBACK_SHADER_NAMES      = {"Standard",    "Unlit", "VertexLit", "Toon ", "Particle", "Sprite", "Matcap", "MobileToon", "Hidden"};
        /// <summary>
        /// Points at the same array object as FALLBACK_SHADER_NAMES, not a copy, so writing an
        /// element through either field changes both.
        /// </summary>
        public static string [] FALLBACK_SHADER_TAG_STRINGS = FALLBACK_SHADER_NAMES;

        public static int[] SPIRAL_TEXTURE_MODE_VALUES    = {      0,       1 };
        public static string[] SPIRAL_TEXTURE_MODE_NAMES  = { "Gradient", "Texture" };

        // Colors and styles
        public static Color FOLDOUT_DOWN_COLOR = new Color(1 * 0.8f, 1 * 0.8f, 1 * 0.8f);
        /// <summary>
        /// Red and green are 1.5, above the usual 0 to 1 range. Unity's Color constructor keeps
        /// components as given and does not clamp them.
        /// </summary>
        public static Color MIXED_BUTTON_COLOR = new Color(1.5f, 1.5f, 0.0f, 1.0f);
        /// <summary>
        /// Pure opaque red, used for the animated state, kept apart from the mixed and enabled
        /// colors.
        /// </summary>
        public static Color ANIMATED_BUTTON_COLOR = new Color(1.0f, 0.0f, 0.0f, 1.0f);
        /// <summary>
        /// A fixed height in GUI points.
        /// </summary>
        public static float INLINE_BUTTON_HEIGHT = 18f;
        /// <summary>
        /// Pure opaque green.
        /// </summary>
        public static Color ENABLED_BUTTON_COLOR = new Color(0f, 1.0f, 0f, 1f);
        /// <summary>
        /// Built with GUIStyle's parameterless constructor when the class is initialised, and
        /// shared by all callers.
        /// </summary>
        public static GUIStyle LINE_STYLE = new GUIStyle();

        // Cached reflection for BeginGroup / EndGroup
        public static bool was_begin_group_reflection_initialized = false;
        /// <summary>
        /// Together with the flag above, this lets a caller resolve BeginGroup/EndGroup once and
        /// remember a failure, so it does not retry the lookup on each draw.
        /// </summary>
        public static bool did_begin_group_reflection_fail = false;
        /// <summary>
        /// Null until the reflection lookup succeeds. Callers should check the initialized and fail
        /// flags before invoking either method.
        /// </summary>
        public static MethodInfo BeginGroup_method = null;
        public static MethodInfo EndGroup_method = null;
        /// <summary>
        /// One GUIContent shared by all callers and rewritten in place. Its contents belong to
        /// whoever set them last.
        /// </summary>
        public static GUIContent vram_temp = new GUIContent();

        // Cached reflection for TexturePropertyBody
        public static bool was_TexturePropertyBody_method_reflection_initialized = false;
        /// <summary>
        /// Set once resolving TexturePropertyBody has been tried and failed. The method field then
        /// stays null.
        /// </summary>
        public static bool did_TexturePropertyBody_method_reflection_fail = false;
        public static MethodInfo TexturePropertyBody_method = null;
        /// <summary>
        /// MethodInfo.Invoke takes its arguments as an object array. This one has two slots and is
        /// shared, so its contents are whatever the last caller put in.
        /// </summary>
        public static object[] TexturePropertyBody_call_buffer = new object[2];

        // Foldouts
        public class Foldout_State {
            /// <summary>
            /// A progress value for the foldout animation. It is paired with ease_timestamp, which
            /// records when that value was last taken.
            /// </summary>
            public float ease;
            public float ease_timestamp;
            /// <summary>
            /// The open or closed state the foldout is heading toward, kept next to ease.
            /// </summary>
            public bool expected_state;
            /// <summary>
            /// An integer id kept per foldout beside the animation values.
            /// </summary>
            public int unity_id;
        }

        /// <summary>
        /// One animation record per string key. An absent key means no state has been created for
        /// that foldout yet.
        /// </summary>
        public static Dictionary<string, Foldout_State> foldout_states = new Dictionary<string, Foldout_State>();

        /// <summary>
        /// Computed once, when the class is initialised, from the running editor's version string.
        /// It is true for any version string that starts with "2022" and false for every other
        /// prefix.
        /// </summary>
        public static bool IS_UNITY_2022 = Application.unityVersion.StartsWith("2022");

        //
        //  Editor Context cache
        //
        public static global::Editor_Context[] context_cache = new global::Editor_Context[10];

		/// <summary>
		/// Stores the material's keywords under its asset path, in one of the ten slots of
		/// context_cache.
		/// </summary>
		public static void remember_material_context(string target_asset_path, Material material) {
            // GetHashCode can be negative. Masking with 0x7fffffff clears the sign bit so the
            // remainder lands in 0 to 9. For example, a hash of -5 becomes 2147483643, and
            // 2147483643 % 10 is 3.
            int hashed_path = (target_asset_path.GetHashCode() & 0x7fffffff) % context_cache.Length;

            // If we don't find a context in the cache, allocate one and overwrite the old cached value
            var cached_context = context_cache[hashed_path];
            // An empty slot gets a new entry. An occupied slot is reused and overwritten in place,
            // even if it held a different path.
            if (cached_context == null) {
                cached_context = new global::Editor_Context();
                context_cache[hashed_path] = cached_context;
            }
            // The path is written every time, so an entry left behind by a colliding path is taken
            // over by this one and the old path's next lookup misses.
            cached_context.asset_path = target_asset_path;
            cached_context.keywords = material.shaderKeywords;
		}

		/// <summary>
		/// Returns the keywords stored for exactly this path, or null on a miss. A miss covers a
		/// path never stored and a path pushed out of its slot by another path with the same slot
		/// index.
		/// </summary>
		public static string[] lookup_material_context(string source_asset_path) {
            // Must use the same hash and mask as remember_material_context, or the two methods
            // would look in different slots.
            int hashed_path = (source_asset_path.GetHashCode() & 0x7fffffff) % context_cache.Length;
            var cached_context = context_cache[hashed_path];

            // Confirm we got a cache hit for this context
            if (cached_context != null && cached_context.asset_path == source_asset_path) {
                // Returns the stored array itself, not a new one, so a caller that changes its
                // elements changes the cached entry.
                return cached_context.keywords;
            }
            return null;
		}

        //
        // Undo
        //
        static bool registered_undo = false;

		/// <summary>
		/// Each call flips registered_undo. One call records Selection.activeObject for undo and
		/// sets the flag; the next only clears it. Undo.RecordObject therefore runs on every second
		/// call.
		/// </summary>
		[EditorApplicationUpdate]
		public static void register_undo() {
            // With the flag clear, the current selection is recorded under this undo name before
            // the flag is set.
            if (!registered_undo) {
                Undo.RecordObject(Selection.activeObject, "altering eyes settings");
                registered_undo = true;
            }
			else {
                // Clearing the flag here means the call after this one records again.
                registered_undo = false;
            }
        }

        //
        // Presets
        //   Disable preset writes
        //
		static bool edit_presets_anyway = false;

        /// <summary>
        /// InitializeOnLoad makes Unity run the static constructor below when the editor loads
        /// scripts, so the two change flags start false before any inspector work.
        /// </summary>
        [InitializeOnLoad]
		public class multi_value_watcher :Inspector_Watcher_Base {
			/// <summary>
			/// Clears did_multi_user_change and did_change once, when the type is first
			/// initialised.
			/// </summary>
			static multi_value_watcher() {
				did_multi_user_change = false;
				did_change = false;
			}

			/// <summary>
			/// The GUID lookup runs on every call. The flag is raised only if deep_did_change is
			/// set and the GUID is in the preset set; otherwise edit_presets_anyway is left as it
			/// was.
			/// </summary>
			public override void post_logic() {
				bool this_is_a_preset = PRESET_MATERIAL_GUIDS.Contains(lookup_material_guid(target));
				// Both conditions must hold. A change to a non-preset material, or a preset with
				// no recorded change, leaves the flag untouched.
				if (deep_did_change && this_is_a_preset) edit_presets_anyway = true;
			}
        }
    }
}
