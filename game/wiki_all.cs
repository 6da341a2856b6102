/*
 * Shows a timed popup with a random fact about wind, nuclear, coal, solar or water power, or about
 * energy use. Main fills PlayerPrefs with three fact strings per topic. Each of the six topic
 * methods moves the popup, picks one of its strings and starts a countdown. Update hides the popup
 * once the countdown runs out. Main must have stored the strings before any topic method runs,
 * because the text is read back from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class wiki_all : MonoBehaviour {

/// <summary>
/// PopupText is the object that is moved and shown or hidden.
/// </summary>
public Text PopupText;
/// <summary>
/// wiki is the Text whose content is replaced with the chosen fact.
/// </summary>
public Text wiki;
/// <summary>
/// Countdown in seconds; the popup stays visible only while this is above 1.
/// </summary>
public float timeLimit;




public void Update() {
	// From 10 the popup stays up until the value reaches 1, about nine seconds; at a steady 0.02 s
	// per frame that is 450 frames.
	if(!(timeLimit<=1)){//--------------------------------скрывает информационные надписи--wiki_all
	PopupText.gameObject.active=true;
	timeLimit-=Time.deltaTime;
	}
	else{
	PopupText.gameObject.active=false;	
	}
}


//-------------------------------------------установка информации и позиции

public void ShowWindFact(){//--------------------------------Ветер--wiki_all
	// Zeroing first makes the check below always set 10, so every click restarts a full countdown,
	// even while a popup is already showing.
	timeLimit=0;
	// Each topic has its own fixed anchored position, measured from PopupText's anchors.
	PopupText.rectTransform.anchoredPosition=new Vector2(45.0f,147.0f);//позиция
	// Random.Range with int arguments excludes the upper bound, so the suffix is 1, 2 or 3,
	// matching the three keys Main writes per topic; a roll of 2 reads "wind_wiki2".
	wiki.text=PlayerPrefs.GetString("wind_wiki"+Random.Range(1,4));//информация
	// Activating here shows the popup at once instead of waiting for the next Update.
	PopupText.gameObject.active=true;
	if(timeLimit<1){//активация-диактивация
		timeLimit=10;
	}
	else{
		timeLimit=0;
	}
}
/// <summary>
/// Same steps as ShowWindFact, using the nuke_wiki keys and its own position.
/// </summary>
public void ShowNukeFact(){//--------------------------------Атом--wiki_all
	timeLimit=0;
	PopupText.rectTransform.anchoredPosition=new Vector2(-128.0f,113.0f);//позиция
	wiki.text=PlayerPrefs.GetString("nuke_wiki"+Random.Range(1,4));//информация
	PopupText.gameObject.active=true;
	if(timeLimit<1){//активация-диактивация
		timeLimit=10;
	}
	else{
		timeLimit=0;
	}
}
/// <summary>
/// Same steps as ShowWindFact, using the coal_wiki keys and its own position.
/// </summary>
public void ShowCoalFact(){//--------------------------------Уголь--wiki_all
	timeLimit=0;
	PopupText.rectTransform.anchoredPosition=new Vector2(-128.0f,147.0f);//позиция
	wiki.text=PlayerPrefs.GetString("coal_wiki"+Random.Range(1,4));//информация
	PopupText.gameObject.active=true;
	if(timeLimit<1){//активация-диактивация
		timeLimit=10;
	}
	else{
		timeLimit=0;
	}

}
/// <summary>
/// Same steps as ShowWindFact, using the sun_wiki keys and its own position.
/// </summary>
public void ShowSunFact(){//--------------------------------Солнце--wiki_all
	timeLimit=0;
	PopupText.rectTransform.anchoredPosition=new Vector2(-42.0f,147.0f);//позиция
	wiki.text=PlayerPrefs.GetString("sun_wiki"+Random.Range(1,4));//информация
	PopupText.gameObject.active=true;
	if(timeLimit<1){//активация-диактивация
		timeLimit=10;
	}
	else{
		timeLimit=0;
	}

}
/// <summary>
/// Same steps as ShowWindFact, using the water_wiki keys and its own position.
/// </summary>
public void water(){//--------------------------------Вода--wiki_all
	timeLimit=0;
	PopupText.rectTransform.anchoredPosition=new Vector2(-44.0f,113.0f);//позиция
	wiki.text=PlayerPrefs.GetString("water_wiki"+Random.Range(1,4));//информация
	PopupText.gameObject.active=true;
	if(timeLimit<1){//активация-диактивация
		timeLimit=10;
	}
	else{
		timeLimit=0;
	}

}
/// <summary>
/// Same steps as ShowWindFact, using the energy_wiki keys and its own position.
/// </summary>
public void energy(){//--------------------------------Энергия--wiki_all
	timeLimit=0;
	PopupText.rectTransform.anchoredPosition=new Vector2(198.0f,147.0f);//позиция
	wiki.text=PlayerPrefs.GetString("energy_wiki"+Random.Range(1,4));//информация
	PopupText.gameObject.active=true;
	if(timeLimit<1){//активация-диактивация
		timeLimit=10;
	}
	else{
		timeLimit=0;
	}
}
//----------------------------------скрывает информационные надписи---wiki_all
public void byebye(){//--------------------------------Убрать--wiki_all
	// 0 is not above 1, so Update hides the popup on its next frame.
	timeLimit=0;//сбрасываем время

}
//-------------------------------------------информационные надписи---wiki_all
//----------------------------------Ветер



public void Main(){


// Keys are the topic name, "_wiki" and a number from 1 to 3. The topic methods build the same
// names, so a key renamed here must be renamed there too. Each \n starts a new line in the popup.
// Running Main again just rewrites the same values.
PlayerPrefs.SetString("wind_wiki1","Tudtad?\nA szélenergia megújuló energiafajta,\namelynek termelése\nkörnyezetvédelmi és költségelőnyei\nmiatt rohamos ütemben nő a világban,\nfőleg Európában.");
//----------------------------------Ветер 2
PlayerPrefs.SetString("wind_wiki2","Tudtad?\nA szélenergia kitermelésének\nmodern formája a szélturbina\nlapátjainak forgási energiáját alakítja át\nelektromos árammá. Ennél sokkal öregebb\ntechnológia a szélmalom, amelyben a szélenergia\ncsak mechanikus szerkezetet működtetett és\nfizikai munkát végzett,\nmint a gabonaőrlés, vagy a vízpumpálás.");
//----------------------------------Ветер 3
PlayerPrefs.SetString("wind_wiki3","Tudtad?\nA szélturbinák sorozatgyártása 1979-ben,\nDániában kezdődött.\nAz első gyárak, a Kuriant,a Vestas,\na Nordtank és a Bonus megalapozták\na modern szélenergia-ipart.\nEzek a korai turbinák sokkal kisebb\nteljesítményűek voltak (20-30 kW), mint a mostaniak.");
//----------------------------------Атом

PlayerPrefs.SetString("nuke_wiki1","Tudtad?\nAz atomenergia egy irányított láncreakció után\nkeletkezik és hőt hoz létre.\n Ezt a hőt a víz felforralására,\ngőz előállítására vagy\negy gőzturbina meghajtására használják.");
//----------------------------------Атом 2
PlayerPrefs.SetString("nuke_wiki2","Tudtad?\nAz első energiatermelést végző reaktor\na szén moderátoros Fermi-féle reaktor\nvolt (a felszabaduló energiát csak mérték).\nA reaktort 1942. december 2-án\nindították el, és csak néhány percig működött,\nmivel csak a teóriák ellenőrzésére szolgált.");
//----------------------------------Атом 3
PlayerPrefs.SetString("nuke_wiki3","Tudtad?\nA pozitív üregtényező tényét az\nAmerikában működő tudósok már\naz 1950-es években ismerték\n(Teller Ede), azonban ezt az információt\nhadi titokként kezelték\n(egyes elemzések szerint ez is\nhozzájárult a csernobili tragédiához).");
//----------------------------------Уголь

PlayerPrefs.SetString("coal_wiki1","Tudtad?\nAz első szénerőművek 1900 környékén létesültek\neuropában,\nMagyarországon az első a Dorogi hőerőmű volt\namely 1906-ban épült és a mai napig használatban van.,\nA teljesítménye kezdetben \n3 MW volt de ez a szám\nmára valószinüsithetöleg emelkedett.");
//----------------------------------Уголь 2
PlayerPrefs.SetString("coal_wiki2","Tudtad?\nMagyarországon a legnagyobb teljesitményű\nszénnel is üzemelő erőműve\na Tiszapalkonyai Hőerőmű\namely 200 MW teljesitményt volt képes leadni.\nEzt az erőművet 1952-ben létesitették,\nde már nem üzemel mert bezárták.");
//----------------------------------Уголь 3
PlayerPrefs.SetString("coal_wiki3","Tudtad?\nEurópában évente 22 300 idő előtti halálesetet\nokoz a kontinens háromszáz legnagyobb\nszénerőműve a légszennyezéssel.\nA halálozások száma még 2700-zal\n nőhet, amennyiben megépül legalább ötven\n európai szénerőmű.\n" +
" \n forrás: origo.hu 2013");
//----------------------------------Солнце

PlayerPrefs.SetString("sun_wiki1","Tudtad?\nA Földre 174 petawattnyi energia érkezik\n a napból az atmoszféra felső részeibe.\nEnnek körülbelül 30 %-a visszatükröződik az űrbe,\na maradékot a felhők illetve\na földfelszín és az óceánok nyelik el.\nA napfény spektruma az\ninfravöröstől a látható fényen keresztül\naz ultraibolyáig terjed.");
//----------------------------------Солнце 2
PlayerPrefs.SetString("sun_wiki2","Tudtad?\nA napelem vagy fotovillamos elem,\nolyan szilárdtest eszköz, amely\n az elektromágneses sugárzást (fotonbefogást)\nközvetlenül villamos energiává alakítja.\nA napelemekre jellemzően 20-40 év az élettartamuk.\nEz a szám a jövöben várhatóan nő.");
//----------------------------------Солнце 3
PlayerPrefs.SetString("sun_wiki3","Tudtad?\nAzt az energiát,\namely az összes Földön található\nés kitermelhető kőolajkészletekben rejlik,\na Nap 1,5 nap alatt sugározza a Földre.\nAz emberiség jelenlegi,\névi energiafogyasztását a Nap\negy órányi energiakibocsátása\nteljes egészében fedezné.");
//----------------------------------Вода

PlayerPrefs.SetString("water_wiki1","Tudtad?\nBár a nagy vízerőművek dolgozzák fel\na legtöbb vízienergiát, a kis vízerőművek\n(5 MW teljesítményig) jelentősége is nagy,\nezek különösen népszerűek Kínában,\nahol a világ kis vízerőmű kapacitásának\n több mint 50%-a üzemel");
//----------------------------------Вода 2
PlayerPrefs.SetString("water_wiki2","Tudtad?\nA legnagyobb teljesítmény elöállitó\nvizerőmű 12 000 MW-ot termel.\nEz az erőmű Kinában található\nés a Baihetan-gát névre keresztelték.\n2009-ben kezdték el épiteni és 2015-re\ntervezik a befejezését.");
//----------------------------------Вода 3
PlayerPrefs.SetString("water_wiki3","Tudtad?\nMagyarországon az 1820-as évektől beszélhetünk\na vízturbinák fejlődéséről.\nKülönböző turbinákat ismerünk, például:\nBánki-turbina, bulb-turbina,Francis-turbina,\nKaplan-turbina, Pelton-turbina,\n propeller-turbina, szivattyú-turbina.");
//----------------------------------Энергия

PlayerPrefs.SetString("energy_wiki1","Tudtad?\nMagyarországon az egy főre eső\nelektromosáram-fogyasztás\n3 895,21 kWh\n és az\negy főre eső széndioxid-kibocsátás\n5,06 tonna\n \n(2010-2011 es adatok alapján.).");
//----------------------------------Энергия 2
PlayerPrefs.SetString("energy_wiki2","Tudtad?\nA mostaninál 100 százalékkal több energiára lesz\nszükség a világon 2050-re, miközbena szén-dioxid-\nkibocsátást a felérekell csökkenteni.Az épületek\nfűtésére és az ipari felhasználásra szántenergia 70\nszázaléka szénből, földgázból származik, miközben \nalig nő a kereslet a megújuló energiaforrásokra.\n \nforrás: origo.hu 2010");
//----------------------------------Энергия 3
PlayerPrefs.SetString("energy_wiki3","Tudtad?\nA világ elsődleges energia-felhasználásának\nmegoszlása 2012-ben\nolaj 33,1%,  földgáz 23,9%\nszén 29,9% , nukleáris 4,5%\nvíz 6,7% , Megújulók 1,9%\nvolt.");
}
}
