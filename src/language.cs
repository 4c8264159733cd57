/*
 * Localizes a Unity menu at startup by choosing a Korean or English string table, font, currency
 * code and price list from the device's system language, then writing fixed table entries into the
 * inspector-assigned labels. The choice is kept in static fields, so other code can read Lang,
 * Font, moneyType and money, and call the static alert, once Start has run. Every text lookup is
 * by array position: the same index must hold the same meaning in each table. alert fills and
 * shows a tagged popup canvas from two table indexes and a sprite, and alertOff clears it and
 * hides it again.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// MonoBehaviour that sets the chosen language once in Start and then serves as the shared lookup
/// point through its static members; the instance also holds the fonts and the blank sprite that
/// only an instance can reach.
/// </summary>
public class language : MonoBehaviour {
    /// <summary>
    /// Labels wired in the inspector. Start writes a fixed table index and the chosen font into
    /// each one it uses, so each must be assigned before Start runs or that assignment throws a
    /// NullReferenceException.
    /// </summary>
    public Text title;
    public Text fly;
    public Text shop;
    public Text rank;
    public Text inventory;
    public Text reinforce;
    public Text gameOverText;
    public Text boxopen;
    public Text quest;
    public Text collection;

    /// <summary>
    /// Label for the planet-discovery heading; unlike the menu labels it reads a high index (107)
    /// from the table, so inserting or removing any earlier entry shifts which string it shows.
    /// </summary>
    public Text findPlanet;

    /// <summary>
    /// Korean table, indexed by position rather than by key. It runs from the menu labels (0 to 5),
    /// the upgrade hint at 6 and "open" at 7, through kite names, stat labels and kite
    /// descriptions, to system and network messages, shop offers, quest and login texts, planet
    /// names, tutorial dialogue, speaker names and ranking tabs. Any entry added or removed here
    /// must be matched at the same position in usLang, or every later index will show a different
    /// message in one of the two languages.
    /// </summary>
    public static string[] koLang = { "안녕, 나의 연", "날리기", "상점", "랭킹", "인벤토리", "강화", "더 좋은 연을 랜덤박스에서 획득하거나\n강화를 통해 연을 더 강하고 오래 날게 할 수 있습니다",
                                            "열기", "퀘스트", "도감", "첫 접속 보상", "헬로 마이 카이트를 설치 해주신 감사의 마음으로  2만원 상당의 아이템 및 다이아를 드립니다!\n즐거운 게임되시길 바랍니다!",
                                             "각종 아이템 및 연조각이 들어있는 상자\n오픈시 랜덤으로 증정", "업그레이드 및 게임에 필요한 \n아이템을 사는데 사용되는 코인", "빠른속도로 연을 이동하여 \n빠르게 적을 피하는 워프",
                                            "주변에 있는 아이템을 끌어모아 \n얻을 수있는 자석, 문제는 적도 끌려온다", "게임중 연의 에너지를 채워주는 포션\n40%를 채워준다 (게임내 나오는건 20%)", "루비연", "토파즈연", "에메랄드연",
                                            "사파이어연", "구름연", "바람연", "풍선", "스피드연", "마그넷연", "포션연", "코인연", "달연", "별연", "방패연",

                                            "에너지", "속도", "피버차지", "바람저항",
            "루비는 불사조의 색! 열정이 넘치고 뜻대로 이루어진다는 의미를 가지고 있습니다",
            "토파즈는 지혜를 주는 보석! 가지고 있으면 내가 사랑하는 사람들이 항상 곁에 있어준다는군요",
            "에메랄드는 행운과 행복을 줍니다! 청순하고 아름다운 에메랄드는 약으로도 쓰였었다고 하네요",
            "진리와 자애의 사파이어! 단지 착용만 하고 있어도 이성을 유혹할수 있답니다",
            "바람따라 구름따라~ 구름세트! 구름이 흘러가듯 바람의 영향을 덜 받습니다",
            "바람따라 구름따라~ 바람세트! 바람을 지배하는 바람연은 바람의 영향을 덜 받습니다",
            "오늘도 애드벌룬 떠 있구나~ 둥둥 떠다니는 풍선은 바람의 영향을 덜 받습니다",
            "워프아이템과 똑같이 생긴 스피드연은 속도가 아주 빠릅니다! 워프아이템을 매게임당 5회 추가이용가능합니다",
            "마그넷아이템과 똑같이 생긴 마그넷연은 바람의 영향을 덜받습니다! 마그넷아이템을 매게임당 5회 추가이용가능합니다",
            "포션아이템과 똑같이 생긴 포션연은 포션 아이템을 매게임당 3회 추가이용가능합니다",
            "돈을 부르는 코인연은 코인획득량이 증가합니다!",
            "달과 똑같이 생긴 달연은 하늘위에 떠있는 달처럼 포근한 마음을 가지게 해주어요. 실제 달을 따다 만든 장인의 연입니다",
            "하늘에 떠있는 저 별처럼 반짝반짝 하는 당신께 꼭 어울리는 연이군요! 장인이 만든 수제품연입니다",
            "한국의 전통적인 연인 방패연은 가운에 뚫린 구멍과 8개의 창살로 튼튼한 연. 10대째 내려오는 장인이 손수 제작했다는 군요!",

            "게임데이터 저장에 실패하였습니다\n네트워크를 연결을 확인해 주세요",
            "서버점검중입니다.\n잠시 후 다시 접속해 주세요",
            "재시작",

            "종료",

            "이래봬도 네트워크연결이 필요합니다",

            "상단",
            "하단",
            "좌측",

            "우측",

            "구매하시겠습니까?",
            "(사용후 청약 철회 불가, 구매하시면 동의됩니다)",
            "구매",
            "유저정보가 잘못되었습니다\n재실행 해주세요",

            "닫기",

            "구매완료",
            "무언가 문제가 있는듯 합니다...",
            "다이아가 부족합니다",
            "코인이 부족합니다",

            "한번만 살 수 있는 스타터 팩",
            "다이아 400개 + 코인 30,000 + 랜덤박스 30개",

            "한번만 구매가능! 코인 + 다이아 팩",
            "다이아 800개 + 코인 70,000",
            "신년특집! 다이아 '세배' 팩 (1회구매가능)",
            "다이아 500 x 3 = 1500개",
            "다이아 100",
            "다이아 100개",
            "다이아 300",
            "다이아 300개 + 100개 추가 증정",
            "다이아 500",
            "다이아 500개 + 300개 추가 증정",
            "다이아 1000",
            "다이아 1000개 + 500개 추가 증정",

            "에너지 부족",
            "텐션 증가",
            "텐션게이지가 모두 차면 데미지를 입습니다",

            "세트 효과",
            "기본연",
            "새하얀것처럼 아무것도 없는 연",

            "달성",
            "보상",
            "베스트 스코어 도달",
            "보스전 준비",
            "드래곤 퇴치",
            "랭킹",

            "페이스북으로 로그인",
            "이전에 게임을 즐기고 계셨다면 코드로 이전 게임 정보를 불러오세요",
            "코드로 이전 게임정보 불러오기",

            "로그인없이 게임을 즐기고 싶으시면 닉네임만 입력하고 바로 시작해보세요",
            "닉네임만 입력하고 바로 시작하기",
            "코드입력",
            "해당 유저가 존재하지 않습니다.\n코드를 확인해 주세요",
            "해당 닉네임은 사용중입니다",

            "공격력",
            "미사일 적재량",
            "워프 적재량",
            "자석 적재량",
            "포션 적재량",
            "강화를 통해 더욱 오래날아보세요",

            "발견한 행성",
            "모든 보상회수",
            "아직 발견하지 못한 행성 입니다 \n어서 발견하여 더 많은 다이아를 쉽게 획득해보세요",
            "다이아 채집까지 남은시간",
            "지구",
            "달",
            "화성",
            "목성",
            "토성",
            "수성",
            "금성",
            "천왕성",
            "태양",
            "다이아 적재량",
            "채집시간",
            "분",

            "새 행성 발견",
            "박스얻기",
            "어서어게 제군! 우리 페이퍼컴퍼니에 온걸 환영하네!",
            "우리 페이퍼 컴퍼니는 꿈과 희망이 가득한 색종이를 어린이들에게 공급하는 일을 하지! 헌데.. 요즘 문제가 좀 생겼네",
            "자네.. 요즘 종이접기 하는거 본적있는가? 왜 그런지 아는가?",
            "바로 사람들이 연을 날리지 않아서 그렇다네",
            "자네가 연을 날려 사람들에게 순수한 마음을 찾아주었으면 하네",
            "그럼 이제 연을 날리는 법을 설명해 주겠네",
            "신입인가? 이 페이퍼 컴퍼니의 최고의 조종사 우주비행사다 \n조정법을 알려주지",
            "자네 이제까지 비행슈팅은 많이 해보았겠지..?\n하지만 이제까지의 비행슈팅은 모두잊도록 하하하",
            "이건 정말 새로운방식이야.. 지금부터 연을 날리는 상상을 해보면서 따라하도록해",
            "왼쪽의 D-pad는 좌우만 움직일 수 있어",
            "그리고 오른쪽의 아래화살표가 있는 버튼은 연을 아래로 내릴수있지. 앞으로는 어떻게 가냐고? 그냥 두면 앞으로 가",
            "어때 쉽지? 익숙해지는건 게임을 즐기면서 하기로 하고 아이템도 사용할 수 있다네",
            "이건 에너지야. 하늘에서 떨어지는 에너지는 20이 차지만 아이템으로 채우면 40이 채워진다네",
            "이건 워프야. 시공간을 초월하여 앞으로 갈 수 있지. 그리고 긴급시에 적을 피할 수 도 있다네",
            "마지막으로 이건 자석일세 코인을 좀 더 모아주지",
            "또 이 모든걸 게임중에 사용하면 불편하니 오토모드를 넣어놨으니. 그냥 쓰기 편하게 하려면 오토모드를 사용하게나",
            "마지막으로 BOMB가 있는데 보스전에서 사용하면 보스를 쉽게 물리칠 수 있으니 참고해 두게나",
            "참! 연이 만약 맨위의 화면끝이나 화면아래 닿이게 되면 줄의 텐션이 증가 해서 데미지를 입게 되니 조심하도록해",
            "다음은 행성 점령에 대해 알려주지",
            "반가워~ 난 화성인이야! 행성을 점령하는건 쉬워 각 행성마다 6마리의 드래곤이 등장하는데 모두 물리치면 각 행성을 차지할 수 있지",
            "행성은 총 9개 태양계와 동일하고 모든 행성을 차지하면 엔딩도 있으니 기대하게나, 엔딩을 보더라도 게임은 계속 진행할 수 있으니 걱정말고",
            "행성을 발견하여 점령하면 뭐가 좋냐고? 바로 다이아광산이 늘어 지금은 지구 행성의 다이아 광산만 있지만 다른 행성을 발견하면 그 행성에 다이아광산이 생기지",
            "또 광산에서 나오는 코인의 수도 증가하고 더 많은 다이아를 모을수도있지",
            "그것뿐만이 아니야 행성을 차지하면 다음 시작때 해당 행성에서 출발할 수 있어, 즉 랭킹을 올리는데 아주아주 유리하다구!",
            "다음은 인벤토리와 강화에 대해 설명해줄꺼야",
            "반갑습니다. 유저님. 저는 개발자입니다",
            "딱히 케릭터를 만들기 싫어서 제가 나온건 맞습니다",
            "마지막으로 연을 모으고 기능을 더 좋게하는 이벤토리와 강화를 설명해 드리려고 합니다",
            "연조각을 모으면 여러분만의 연 모양으로 꾸밀 수도 있고, 각 연조각마다 등급에 따른 능력치가 있어 비행이 더욱 쉬워집니다! 또 세트연을 모으게 되면 세트효과도 있지요",
            "연조각은 랜덤박스에서 얻을 수 있는데, 랜덤박스는 게임중 얻거나 다이아를 이용해 구매가 가능합니다",
            "그리고 강화는 많은 부분들을 강화할 수 있습니다. 기본적으로 연의 기능을 강화하고 매 게임당 가져갈 수 있는 아이템 적재량도 늘릴 수 있으며 공격력을 강하게 해 쉽게 보스를 물리칠 수 있게 하지요.",
            "공격력이 올라가면 미사일의 공격력도 함께 올라갑니다",
            "적절하게 코인을 배분하여 강화에 신경쓴다면 더욱 쉽게 그리고 멀리 연을 날릴 수 있는점 꼭 명심하시고",
            "그럼! 즐거운 연날리기 되세요!",
 
            "페이컴페니 추장",
            "우주비행사",
            "화성인",
            "개발자",

            "변경",

            "페이스북 공식 그룹 열기",
            "다음 >>",

            "시즌",
            "전체",
            "친구들",
            "내 현재 랭킹"

        };

    /// <summary>
    /// English counterpart of koLang with entries in the same order. Many entries call ToUpper
    /// while the array is first initialized, so they are stored already in capitals. Entries
    /// written without ToUpper, such as the diamond pack lines and the tutorial dialogue, keep
    /// their mixed case. Because ToUpper without arguments uses the current culture, the uppercase
    /// result is fixed by the culture in effect when the class is first initialized.
    /// </summary>
    public static string[] usLang = { "HELLO MY KITE", "FLY", "SHOP", "RANK", "EQUPMENT", "UPGRADE", "Better kites can be acquired in random boxes\nor upgrade to make kites stronger and longer".ToUpper(),
                                            "OPEN", "QUEST", "COLLECTION", "FIRST DATE", "Thank you for installing Hello My Kite and we will give you items worth 20 Dollor and a diamond!\nI hope you enjoy!".ToUpper(),
                                             "Open box with various items and kite pieces presented at random".ToUpper(), "Coins used to buy items needed for games and upgrades".ToUpper(), "faster to avoid enemies".ToUpper(),
                                            "Magnets pull items around, the problem is attracted to the enemy".ToUpper(), "Potion filling the kite energy during the game\nFill in 40% (20% in the game)".ToUpper(), "RUBY", "TOPAZ", "EMERALD",
                                            "SAPPHIRE", "CLOUD", "WIND", "BALLOON", "SPEED", "MAGNET", "POTION", "COIN", "MOON", "STAR", "SHIELD",

                                            "ENERGY", "SPEED", "FEVER CHARGING", "WIND RESISTANCE",
            "Ruby is the color of the Phoenix! It means that it is full of passion and is done by will".ToUpper(),
            "Topaz is a wisdom gem! People always love you".ToUpper(),
            "Emerald gives good luck and happiness! A clean and beautiful emerald is said to have been used as a medicine".ToUpper(),
            "Sapphire of Truth and Affection! Even if you just wear it, you can seduce the opposite sex.".ToUpper(),
            "Along the wind along the clouds! The wind is less affected as the clouds flow".ToUpper(),
            "Along the wind along the clouds!  The wind that dominates the wind is less affected by the wind".ToUpper(),
            "Floating balloons are less affected by the wind".ToUpper(),
            "Speed kites that look exactly like warp items are very fast! Warp items can be added 5 times per game".ToUpper(),
            "Magnet kites that look exactly like warp items are very fast! Magnet items can be added 5 times per game".ToUpper(),
            "Potion kites that look exactly like warp items are very fast! Potion items can be added 5 times per game".ToUpper(),
            "Coin kite that calls for money increases coin acquisition amount!".ToUpper(),
            "The Moon, like the Moon, has a warm heart like a moon floating in the sky. It is a craftsman's kite from the actual moon".ToUpper(),
            "It looks good on you like a star! it's a perfect match for you! The craftsman's hand made kite".ToUpper(),
            "The holes and eight gussets in the traditional kite shields of Korea make the kite strong and stable. It was handcrafted by a craftsman who was a teenager!".ToUpper(),

            "Failed to save game data\nPlease check network connection".ToUpper(),
            "Server is being checked. \nPlease try again later.".ToUpper(),
            "Restart".ToUpper(),

            "Turn Off".ToUpper(),

            "It looks like this, but it requires a network connection".ToUpper(),

            "UP",
            "DOWN",
            "LEFT",

            "RIGHT",

            "Do you want to buy?".ToUpper(),
            "(No refund after use, agree with the purchase)".ToUpper(),
            "PURCHASE",
            "User information is wrong\nplease re-run".ToUpper(),

            "CLOSE",

            "COMPLETE",
            "I think there's a problem".ToUpper(),
            "NOT ENOUGH DIAMOND",
            "NOT ENOUGH COIN",

            "Starter pack that can be bought only once".ToUpper(),
            "400 diamonds + 30,000 coins + 30 item boxes".ToUpper(),


            "One time only! Coin + Diamond Pack",

            "800 Diamonds + 70,000 coins".ToUpper(),
            "New Year Special! Diamond 3X Pack (1 purchase available)",
            "500 x 3 = 1500 Diamonds".ToUpper(),
            "100 Diamonds",
            "100 Diamonds",
            "300 Diamonds",
            "300 Diamonds + 100 additional presents",
            "500 Diamonds",
            "500 Diamonds + 300 additional presents",
            "1000 Diamonds",
            "1000 Diamonds + 500 additional presents",

            "LACK OF ENERGY",
            "Increase tension".ToUpper(),
            "If the tension gauge is full, it will take damage".ToUpper(),

            "SET BONUS",
            "BASIC",
            "NOTHING",

            "Achieved".ToUpper(),
            "Compensation".ToUpper(),
            "reached the best".ToUpper(),
            "Prepare the Boss".ToUpper(),
            "killed the dragon".ToUpper(),
            "RANK",

            "Sign in with Facebook".ToUpper(),
            "If you've been playing before, please bring up your old game info with your code".ToUpper(),
            "Retrieving Previous Game Information with Code".ToUpper(),

            "If you want to play without login, just enter your nickname and start right away".ToUpper(),
            "Just enter your nickname and get started".ToUpper(),
            "Enter code".ToUpper(),
            "The corresponding user does not exist.\nPlease check the code".ToUpper(),
            "This nickname is in use".ToUpper(),

            "offense power".ToUpper(),
            "Missile load".ToUpper(),
            "Warp load".ToUpper(),
            "Magnet Load".ToUpper(),
            "Potion load".ToUpper(),
            "Upgrade and fly longer".ToUpper(),

            "Discovered planets".ToUpper(),
            "All compensation".ToUpper(),
            "It is a planet you have not found yet.\nPlease find it and get more diamonds easily".ToUpper(),
            "Time remaining until collection".ToUpper(),
            "EARTH",
            "Moon".ToUpper(),
            "Mars".ToUpper(),
            "Jupiter".ToUpper(),
            "Saturn".ToUpper(),
            "Mercury".ToUpper(),
            "Venus".ToUpper(),
            "Uranus".ToUpper(),
            "Sun".ToUpper(),
            "Diamond load".ToUpper(),
            "Collection time".ToUpper(),
            "min",

            "FOUND A NEW PLANET",
            "GET BOX",
            "Come on! Welcome to Paper Company!",
            "Our Paper Company works to supply children with confetti filled with dreams and hopes! But ... I have a little problem these days.",
            "Have you ever seen origami these days? Do you know why?",
            "It's because people do not fly kites.",
            "I want you to blow a kite and find people pure hearts.",
            "So now I'll explain how to blow a kite.",
            "Are you newbie? I'm paper company's best pilot astronaut. I'll tell you how to adjust.",
            "You've probably done a lot of flying shots ever ..? But let's forget all of the flying shots so far",
            "This is a really new way of doing it. Now imagine flying a kite and follow it.",
            "The D-pad on the left can only move left and right",
            "the button with the down arrow on the right can lower the kite.\nSo how do you go forward? Just leave it",
            "How easy is it? Be accustomed to playing games and using items.",
            "This is energy. The energy that falls from the sky is filled with 20 items and filled with 40 items.",
            "This is Warp. We can go beyond time and space. And in an emergency, you can avoid enemies.",
            "Finally, this is a magnet. I'll get you some more coins.",
            "Also, I have put the auto mode in it because it is inconvenient to use all of these during the game. Just use auto mode to make it easier to write.",
            "Lastly, there is BOMB, but if you use it in the boss, you can easily defeat the boss.",
            "Ah! If the kite touches the end of the top screen or bottom of the screen, the tension on the line increases, causing damage.",
            "Next, let me tell you about the planetary occupation.",
            "I'm a Martian! It's easy to take over a planet. Six dragons appear on each planet, and if you defeat them, you can take up each planet.",
            "The planet is the same as all 9 solar systems, and if you take all the planets, you have an ending, so do not worry.",
            "What do you like when you discover and occupy a planet? The diamond mine has grown so much that now there is a diamond mine on the planet, but if you find another planet, there is a diamond mine on that planet.",
            "You can also increase the number of coins from the mines and collect more diamonds.",
            "Not only that, if you take on the planet, you can start on that planet at the beginning, which is very advantageous in raising the rankings!",
            "The following will explain the inventory and enhancements.",
            "nice to meet you. User. I am a developer",
            "Sorry \nI did not want to make a character.",
            "Finally, I will explain the events and enhancements that collect kites and make them better.",
            "You can decorate your own kite shape by collecting the kite pieces, and each kite piece has the ability according to the rating, making it easier to fly! If you collect the set kite, there is also a set effect.",
            "You can get ridges from a random box, which can be purchased during the game or purchased using a diamond",
            "And strengthening can strengthen many parts. Basically, you can strengthen the functions of the Yan, increase the amount of items you can take per game, and strengthen your attack power so you can easily defeat the boss.",
            "When the attack power increases, the attack power of the missile increases.",
            "If you allocate the coins appropriately and care about reinforcement, you can fly kites farther and easier.",
            "Have fun kites!",
            
            "Chief Paper Company",
            "Astronaut",
            "Martian",
            "Developer",

            "CHANGE",

            "FACEBOOK OFFICAL GROUP",
            "NEXT >>",

            "SEASON",
            "ALL",
            "FRIENDS",
            "MY RANK"
        };

    public static string[] inLang = {
            "हैलो मेरी पतंग",
            "मक्खी",
            "दुकान",
            "रैंक",
            "उपकरण",
            "उन्नत",
            "बेहतर पतंग यादृच्छिक बक्से में अधिग्रहण किया जा सकता है न ही उन्नयन पतंग मजबूत और लंबे समय तक बनाने के लिए",
            "ओपन",
            "खोज",
            "संग्रह",
            "पहली तारीख",
            "आप हैलो मेरी पतंग स्थापित करने के लिए धन्यवाद, और हम आप 20 dollor और एक हीरे की कीमत आइटम दे देंगे! \nआशा है कि आप का आनंद लें!",
            "विभिन्न वस्तुओं और पतंग टुकड़े के साथ खुला बॉक्स यादृच्छिक पर प्रस्तुत",
            "सिक्के का खेल है और उन्नयन के लिए आवश्यक वस्तुओं को खरीदने के लिए इस्तेमाल",
            "तेज दुश्मनों से बचने के लिए",
            "मैग्नेट आइटम चारों ओर खींचने के लिए, समस्या दुश्मन की ओर आकर्षित कर रहा है",
            "औषधि 40% (खेल में 20%) में खेल \n Fill दौरान पतंग ऊर्जा भरने",
            "रूबी",
            "पुखराज",
            "पन्ना",

            "नीलम",
            "बादल",
            "हवा",
            "गुब्बारा",
            "गति",
            "चुंबक",
            "औषधि",
            "सिक्का",
            "चंद्रमा",
            "स्टार ",
            " ढाल ",

            "ऊर्जा",
            "स्पीड",
            "बुखार चार्ज",
            "हवा प्रतिरोध",
            "रूबी फीनिक्स के रंग है! इसका मतलब है कि यह जुनून से भरा हुआ है और इच्छा से किया जाता है",
            "पुखराज एक ज्ञान रत्न है! लोग हमेशा तुमसे प्यार करता हूँ",
            "पन्ना सौभाग्य और खुशी देता है! एक स्वच्छ और सुंदर पन्ना एक दवा के रूप में इस्तेमाल किया गया है कहा जाता है",
            "सत्य और स्नेह के नीलम! यहां तक कि अगर तुम सिर्फ इसे पहनते हैं, आप विपरीत लिंग के साथ छेड़खानी कर सकते हैं।",
            "बादलों के साथ हवा के साथ! हवा के रूप में बादलों का प्रवाह कम प्रभावित है",
            "बादलों के साथ हवा के साथ! हवा है कि हवा हावी हवा से कम प्रभावित है",
            "अस्थायी गुब्बारे हवा से कम प्रभावित कर रहे हैं",
            "स्पीड पतंग है कि वास्तव में ताना वस्तुओं की तरह लग बहुत तेजी से कर रहे हैं! ताना आइटम खेल के प्रति 5 बार जोड़ा जा सकता है",
            "चुंबक पतंग है कि वास्तव में ताना वस्तुओं की तरह लग बहुत तेजी से कर रहे हैं! चुंबक आइटम खेल के प्रति 5 बार जोड़ा जा सकता है",
            "औषधि पतंग है कि वास्तव में ताना वस्तुओं की तरह लग बहुत तेजी से कर रहे हैं! औषधि आइटम खेल के प्रति 5 बार जोड़ा जा सकता है",
            "सिक्का पतंग है कि पैसे के लिए कहता सिक्का अधिग्रहण मात्रा बढ़ जाती है!",
            "चंद्रमा, चंद्रमा की तरह, एक चाँद आकाश में तैरते की तरह एक गर्म दिल है। यह वास्तविक चंद्रमा से एक कारीगर की पतंग है",
            "यह अच्छा लग रहा है आप एक स्टार की तरह पर! यह आप के लिए एक अच्छी जोड़ी है! शिल्पकार के हाथ पतंग बनाया",
            "छेद और कोरिया के पारंपरिक पतंग ढाल में आठ gussets पतंग मजबूत और स्थिर हैं। यह एक शिल्पकार जो एक किशोर था द्वारा दस्तकारी था!",
            "खेल डेटा \n कृपया चेक नेटवर्क कनेक्शन बचाने में असफल",
            "सर्वर की जाँच की जा रही है। \n कृपया बाद में फिर से प्रयास करें।",
            "पुनः प्रारंभ",

            "बंद करें",

            "यह इस तरह दिखता है, लेकिन यह एक नेटवर्क कनेक्शन की आवश्यकता है",

            "उत्तर प्रदेश",
            "नीचे",
            "छोड़",

            "ठीक है",

            "आप खरीदना चाहते हैं?",
            "(इस्तेमाल के बाद कोई रिफंड नहीं, खरीद के साथ सहमत)",
            "खरीद",
            "उपयोगकर्ता जानकारी गलत \n कृपया फिर से चलाने है",

            "बंद",

            "पूरा",
            "मुझे लगता है कि वहाँ एक समस्या है",
            "पर्याप्त नहीं हीरा",
            "नहीं पर्याप्त सिक्का",

            "स्टार्टर पैक है कि केवल एक बार खरीदा जा सकता है",
            "400 हीरे + 30,000 सिक्के + 30 आइटम बक्से",

            "केवल एक बार! सिक्का + डायमंड पैक",

            "800 हीरे + 70,000 सिक्कों",
            "नए साल के स्पेशल! डायमंड 3X पैक (1 खरीद उपलब्ध है)",
            "500 x 3 = 1500 डायमंड्स",
            "हीरे 100",
            "100 हीरे",
            "300 हीरे",
            "300 हीरे + 100 अतिरिक्त प्रस्तुत करता है",
            "500 हीरे",
            "500 हीरे + 300 अतिरिक्त प्रस्तुत करता है",
            "हीरे 1000",
            "1000 + 500 अतिरिक्त प्रस्तुत करता डायमंड्स",
            "ऊर्जा की कमी",
            "तनाव में वृद्धि",
            "अगर तनाव गेज भरा है, यह नुकसान ले जाएगा",

            "सेट बोनस",
            "बुनियादी",
            "कुछ नहीं",

            "हासिल",
            "मुआवजा",
            "मैं पहुँच सर्वश्रेष्ठ",
            "मैं पहुँच सर्वश्रेष्ठ",
            "बॉस तैयार",
            "अजगर को मार डालाा ",
            "रैंक",

            "Facebook के साथ में साइन इन करें",
            "इससे पहले कि आप खेल कर दिया गया है, अपने कोड के साथ अपने पुराने खेल की जानकारी तक लाने कृपया",
            "कोड के साथ पुन: प्राप्त पिछले खेल जानकारी",
            "आप लॉग इन के बिना खेलना चाहते हैं, बस अपने उपनाम दर्ज करें और सही दूर शुरू",
            "बस अपने उपनाम दर्ज करें और शुरू हो जाओ",
            "कोड दर्ज करें",
            "ऐसा नहीं है कि उपयोगकर्ता मौजूद नहीं है। कृपया कोड की जाँच है",
            "एक उपनाम का उपयोग में है।",
            "अपराध शक्ति",
            "मिसाइल पेलोड",
            "लोड घाट",
            "चुंबकीय लोड हो रहा है",
            "औषधि लोड हो रहा है",
            "उन्नयन और लंबे समय तक उड़ान भरने के लिए",

            "खोज ग्रहों",
            "सभी मुआवजा",
            "यह एक ग्रह आपको अभी तक नहीं मिला है। कृपया इसे खोजने के लिए और अधिक आसानी से हीरे मिल",
            "टाइम संग्रह तक शेष",
            "पृथ्वी",
            "चंद्रमा",
            "मंगल",
            "बृहस्पति",
            "शनि ग्रह",
            "बुध",
            "शुक्र",
            "अरुण ग्रह",
            "रवि",
            "हीरे लोड हो रहा है",
            "नमूने समय",
            "मिनट",

            "मैं एक नए ग्रह मिले",
            "बॉक्स मिल",
            "चलो! पेपर कंपनी में आपका स्वागत है!",
            "हमारे पेपर कंपनी सपने और उम्मीद के साथ भरा कंफ़ेद्दी के साथ बच्चों की आपूर्ति करने के लिए काम करता है! लेकिन ... मैं इन दिनों एक छोटी सी समस्या है।",
            "क्या तुमने कभी देखा है इन दिनों origami? तुम्हें पता है क्यों?",
            "ऐसा नहीं है क्योंकि लोगों पतंग उड़ नहीं है।",
            "मैं तुम्हें एक पतंग उड़ाने के लिए और लोगों को शुद्ध दिल लगाना चाहते हैं।",
            "अब तो मैं एक पतंग उड़ाने के लिए कैसे समझाता हूँ।",
            "आप नौसिखिया रहे हैं? मैं कागज कंपनी के सर्वश्रेष्ठ पायलट अंतरिक्ष यात्री हूँ। मैं आपको बता कैसे समायोजित करने के लिए करेंगे।",
            "आप शायद उड़ान शॉट्स की एक बहुत कुछ किया है कभी ..? लेकिन उड़ान शॉट्स के सभी अब तक भूल जाते हैं",
            "यह इसे करने का एक वास्तव में नया तरीका है। अब एक पतंग उड़ाने की कल्पना और इसे का पालन करें।",
            "बाईं तरफ डी-पैड ही छोड़ दिया और कदम कर सकते हैं और सही ",
            "ठीक है पर नीचे तीर के साथ बटन पतंग। तो आप कैसे आगे जाना है? बस इसे छोड़ कम कर सकते हैं",
            "यह कितना आसान है? गेम खेलने और वस्तुओं का उपयोग करने के आदी हो।",
            "यह ऊर्जा है। ऊर्जा है कि आसमान से गिर जाता है 20 आइटम से भरा है और 40 आइटम के साथ भरा है।",
            "यह ताना है। हम, समय और स्थान से परे है। और एक आपात स्थिति में जाने के लिए आप दुश्मनों से बचने कर सकते हैं कर सकते हैं।",
            "अंत में, यह एक चुंबक है। मैं तुम्हें कुछ अधिक सिक्के मिल जाएगा।",
            "इसके अलावा, मैं इसे में ऑटो मोड में डाल दिया है क्योंकि यह खेल के दौरान इन सभी का उपयोग करें। सिर्फ यह आसान लिखने के लिए बनाने के लिए ऑटो मोड का उपयोग असुविधाजनक है।",
            "अंत में, वहाँ बम है, लेकिन अगर आप बॉस में इसका इस्तेमाल करते हैं, तो आप आसानी से मालिक को हराने कर सकते हैं।",
            "इसके बाद, मेरे ग्रहों कब्जे के बारे में आपको बता दूँ।",
            "आह! पतंग स्क्रीन के, रेखा बढ़ जाती है, क्षति के कारण। पर तनाव शीर्ष स्क्रीन या नीचे के अंत में छू लेती है",
            "मैं एक मंगल ग्रह का निवासी हूँ! यह एक ग्रह पर लेने के लिए आसान है। छह ड्रेगन प्रत्येक ग्रह पर दिखाई देते हैं, और यदि आप उन्हें हराने के लिए, आप प्रत्येक ग्रह को ले जा सकते हैं।",
            "ग्रह सभी 9 सौर प्रणाली के रूप में ही है, और यदि आप सभी ग्रहों ले, तो आप एक को समाप्त किया है, तो चिंता मत करो।",
            "जब आपको पता चलता है और एक ग्रह पर कब्जा आप क्या पसंद है? हीरे की खान इतना ग्रह पर एक हीरे की खान है कि वहाँ अब बड़ा हो गया है, लेकिन यदि आप किसी अन्य ग्रह खोजने के लिए, वहाँ है कि इस ग्रह पर एक हीरे की खान है।",
            "आप भी खानों से सिक्कों की संख्या बढ़ाने के लिए और अधिक हीरे इकट्ठा कर सकते हैं।",
            "इतना ही नहीं, अगर आप इस ग्रह पर ले, तो आप उस ग्रह पर शुरुआत है, जो रैंकिंग में बढ़ोतरी के लिए बहुत फायदेमंद है पर शुरू कर सकते हैं!",
            "निम्नलिखित सूची और संवर्द्धन समझा जाएगा।",
            "आपसे मिलकर अच्छा लगा। उपयोगकर्ता। मैं एक डेवलपर हूँ",
            "क्षमा करें, मैं एक चरित्र बनाने के लिए नहीं करना चाहता था।",
            "अंत में, मैं घटनाओं और संवर्द्धन कि पतंग को इकट्ठा करने और उन्हें बेहतर बनाने के लिए समझाना होगा।",
            "तुम पतंग टुकड़ों को इकट्ठा करके अपने खुद के पतंग के आकार को सजाने कर सकते हैं, और प्रत्येक पतंग टुकड़ा क्षमता है रेटिंग के अनुसार, यह आसान उड़ान भरने के लिए! आप सेट पतंग इकट्ठा करते हैं, वहाँ भी एक सेट प्रभाव बना रही है।",
            "आप खेल के दौरान खरीदा जा सकता है या एक हीरे का उपयोग कर खरीदा एक यादृच्छिक बॉक्स, से लकीरें प्राप्त कर सकते हैं",
            "और मजबूत बनाने के कई भागों। असल में, आप यान का काम करता है, को मजबूत बनाने के लिए मदों की राशि है जो आप खेल के प्रति ले सकते हैं बढ़ाने के लिए, और इसलिए आप आसानी से मालिक को हराने कर सकते हैं अपने हमले की शक्ति को मजबूत। सकती है मजबूत कर सकते हैं",
            "जब हमले की शक्ति बढ़ जाती है, मिसाइल का बढ़ता हमले की शक्ति।",
            "आप उचित सिक्के का आवंटन और सुदृढीकरण के बारे में परवाह है, तो आप पतंग आगे और आसान उड़ सकता है।",
            "मज़ा पतंग है!",

            "मुख्य पेपर कंपनी",
            "अंतरिक्ष यात्री",
            "मंगल ग्रह का निवासी",
            "डेवलपर",

            "परिवर्तन",

            "फेसबुक सरकारी समूह",
            "आगामी >>",

            "मौसम",
            "सभी",
            "दोस्त",
            "मेरा रैंक"
        };

    /// <summary>
    /// Price list used when Korean is selected, paired with the currency code "KRW" in Start; the
    /// values are whole won amounts stored as floats.
    /// </summary>
    public static float[] koMoney = { 1000, 3000, 5000, 10000 };
    /// <summary>
    /// Price list used for every other system language, paired with "USD"; the values are dollar
    /// amounts. Code that reads money should check its Length and not assume the two lists have the
    /// same number of entries.
    /// </summary>
    public static float[] usMoney = { 0.99f, 2.99f, 4.99f, 9.0f, 99.0f };
    /// <summary>
    /// Font assigned to Font when the Korean table is chosen, so the labels can render Hangul
    /// glyphs.
    /// </summary>
    public Font koFont;
    /// <summary>
    /// Font used for the English default.
    /// </summary>
    public Font usFont;
    /// <summary>
    /// Shared font for the chosen language. It is static, so alert and other scripts can apply it
    /// without a reference to this component; it stays null until Start runs.
    /// </summary>
    public static Font Font;
    /// <summary>
    /// The active string table, pointing at koLang or usLang after Start. It shares the array and
    /// does not copy it, so any write through Lang also changes the source table.
    /// </summary>
    public static string[] Lang;
    /// <summary>
    /// Currency code that matches money: "KRW" for Korean, otherwise "USD".
    /// </summary>
    public static string moneyType;
    /// <summary>
    /// Active price list, chosen together with moneyType so amounts and currency stay consistent.
    /// </summary>
    public static float[] money;
    /// <summary>
    /// Sprite that alertOff puts back into the alert image so no reward picture from the last alert
    /// is left showing.
    /// </summary>
    public Sprite Empty;


    /// <summary>
    /// Chooses the language and then fills the labels in a fixed order. The English values are
    /// written first, so any system language other than Korean, including Unknown, keeps English,
    /// Korean overrides all four shared fields together. Because the fields are static, each new
    /// instance that starts, for example after a scene reload, selects them again from the system
    /// language.
    /// </summary>
    void Start () {



        // Sets English defaults unconditionally so the four shared fields are never left null
        // after Start, even when the Korean branch is skipped.
        Font = usFont;
        Lang = usLang;
        moneyType = "USD";
        money = usMoney;


        // Application.systemLanguage is the SystemLanguage enum, and its ToString gives the member
        // name, so this matches only SystemLanguage.Korean; all four fields are switched in one
        // block so the text, glyphs, currency and prices never mix languages.
        if (Application.systemLanguage.ToString().Equals("Korean"))
        {
            Lang = koLang;
            Font = koFont;
            moneyType = "KRW";
            money = koMoney;
        }
        // Logs both table lengths so a mismatch in entry counts between the English and Korean
        // tables shows up in the console, since a mismatch means some indexes refer to different
        // messages in each language.
        Debug.Log("us" + usLang.Length);
        Debug.Log("ko" + koLang.Length);
        // Each label gets both its text and the matching font. Setting only the text would leave
        // Korean strings in a font that may lack Hangul glyphs, and the labels would show missing
        // characters.
        title.text = Lang[0];
        title.font = Font;
        fly.text = Lang[1];
        fly.font = Font;
        this.shop.text = Lang[2];
        this.shop.font = Font;
        this.rank.text = Lang[3];
        this.rank.font = Font;
        inventory.text = Lang[4];
        inventory.font = Font;
        reinforce.text = Lang[5];
        reinforce.font = Font;
        // The label named gameOverText receives entry 6, which in both tables is the hint about
        // getting better kites from random boxes or upgrading.
        gameOverText.text = Lang[6];
        gameOverText.font = Font;
        boxopen.text = Lang[7];
        boxopen.font = Font;
        // Index 107 is read on its own, far past the menu range, so this label depends on the
        // exact entry count of everything before it in both tables. If either table has fewer than
        // 108 entries, this line throws an IndexOutOfRangeException and the planet label is left
        // unset.
        findPlanet.text = Lang[107];
        findPlanet.font = Font;
    }

    /// <summary>
    /// Shows the shared popup. It finds each part by tag, puts Lang[titleNum] and Lang[descNum] in
    /// the chosen font into the title and description, sets the image to bosang, and enables the
    /// canvas last, so the popup appears only after it is filled. Example: with the English table,
    /// alert(3, 7, sprite) shows "RANK" as the title and "OPEN" as the text. It is static and reads
    /// Lang and Font, so calling it before any Start has run throws a NullReferenceException, and
    /// an index past the table's end throws an IndexOutOfRangeException.
    /// </summary>
    public static void alert(int titleNum, int descNum, Sprite bosang)
    {
        // FindGameObjectsWithTag returns only active objects, and [0] takes the first one found.
        // If no active object carries the tag, the array is empty and this throws. If several do,
        // which one is used is not controlled here.
        Text alertTitle = GameObject.FindGameObjectsWithTag("alertTitle")[0].GetComponent<Text>();
        alertTitle.text = Lang[titleNum];
        alertTitle.font = Font;
        // The description uses the same font as the title, so both lines of the popup render in
        // the chosen language's glyph set.
        Text alertDesc = GameObject.FindGameObjectsWithTag("alertDesc")[0].GetComponent<Text>();
        alertDesc.text = Lang[descNum];
        alertDesc.font = Font;
        // The sprite is assigned as passed; a null bosang leaves the image with no sprite, and
        // alertOff later replaces it with Empty.
        Image alertImage = GameObject.FindGameObjectsWithTag("alertImage")[0].GetComponent<Image>();
        alertImage.sprite = bosang;
        // The popup is shown by enabling the Canvas component, not by activating its GameObject.
        // The tagged objects stay active, which is why the lookups by tag above can still find
        // them while the popup is hidden.
        Canvas alertCanvas = GameObject.FindGameObjectsWithTag("alertCanvas")[0].GetComponent<Canvas>();
        alertCanvas.enabled = true;
    }

    /// <summary>
    /// Instance method, unlike alert, because it needs the Empty sprite field; it can be hooked to
    /// a UI button's click event in the inspector. It reverses alert: it blanks both texts, resets
    /// the image and disables the canvas, so the next alert starts from a clear popup. It finds the
    /// parts by tag in the same way, so it throws if any tagged object is missing or inactive.
    /// </summary>
    public void alertOff()
    {
        // Texts are set to string.Empty rather than left as they were, so a later alert that fails
        // partway through cannot show the previous message mixed with new parts.
        Text alertTitle = GameObject.FindGameObjectsWithTag("alertTitle")[0].GetComponent<Text>();
        alertTitle.text = string.Empty;
        Text alertDesc = GameObject.FindGameObjectsWithTag("alertDesc")[0].GetComponent<Text>();
        alertDesc.text = string.Empty;
        Image alertImage = GameObject.FindGameObjectsWithTag("alertImage")[0].GetComponent<Image>();
        // Resets to the inspector-assigned blank sprite. If Empty was never assigned, this sets
        // the sprite to null, which leaves the image with no sprite at all.
        alertImage.sprite = Empty;
        // Disabling the canvas hides the popup but leaves the tagged GameObjects active, so the
        // next call to alert can find them again; deactivating the GameObjects instead would make
        // FindGameObjectsWithTag return empty arrays and both methods would throw.
        Canvas alertCanvas = GameObject.FindGameObjectsWithTag("alertCanvas")[0].GetComponent<Canvas>();
        alertCanvas.enabled = false;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
