using UnityEngine;

[System.Serializable]
public class Joystick : MonoBehaviour
{
	//Nesne özelliklerindeki
	//joystickEbat
	//hareketAlaniYaricap
	//Bileşenlerini bu sınıfın içindeki aynı isimli değişken üzerinden değiştiriyorum.
	
	public Texture2D joystickTexture;		//joystickin çizilmesini sağlayan görseli saklıyoruz
	public int id; 							//her joystickin bir id'si olmalı
	
	public int joystickEbat = 128;
	private int joystickEbatUsage;

	public int hareketAlaniYaricap = 128;
	private int hareketAlaniYaricapUsage;

	public float joystickEbatYuzde = 15;
	public float hareketAlaniYaricapYuzde = 15;
	
	public HareketModu hareketEkseni; 		//joystickin x ekseninde mi, sadece y ekseninde mi hareket edeceğini ayarlıyoruz
	public ReferansNoktasi referansNoktasi;

	//joystickin konumunu ayarlayan değişkenler aşağıdaki gibidir
	
	public bool yuzdeSistemiKullanEbat = false;
	public bool yuzdeEbatYatayMi = false;

	public bool yuzdeSistemiKullanUzaklik = true;
	public bool dinamikKonumlandir = false;

	public int yatayBoslukPixel = 128;
	public int dikeyBoslukPixel = 128;

	public float yatayBoslukYuzde = 15;
	public float dikeyBoslukYuzde = 15;
	
	public Rect joystickRect;				//joystickin pozisyon bilgilerini saklar
	private Rect joystickGorunumRect;		
	
	private Vector2 merkezNoktasi; 			//joystickin merkezindeki noktayı temsil edecek olan vector2
	
	private float gorunurluk = 1;			//eğer dinamik joystick gibi bir özellik aktifse, joystickin görünrlüğünü ayarlıyoruz

	private int parmakId = -1;				//dokunma algılamada parmakları ayırt etmemizi sağlayan id bilgisi
	[HideInInspector] public Vector2 sonuc = Vector2.zero; //joystickimiz 0 ile 1 aralığında bir değer üretiyor. Bunu istediklerimiz için kullanabiliriz

    void  Start ()
	{			
		if(!dinamikKonumlandir)
		{
			int ebat = 0;
			int hareketAlaniYaricapTemp = 0;

			if (yuzdeSistemiKullanEbat)
			{
				if (yuzdeEbatYatayMi == true)
				{
					// Percent sizes follow one screen side. For example, 15 on a 720-pixel height
					// gives 108 pixels.
					ebat = (int) (Screen.width * joystickEbatYuzde / 100);
					hareketAlaniYaricapTemp = (int) (Screen.width * hareketAlaniYaricapYuzde / 100);
				}
				else
				{
					ebat = (int) (Screen.height * joystickEbatYuzde / 100);
					hareketAlaniYaricapTemp = (int) (Screen.height * hareketAlaniYaricapYuzde / 100);
				}
			}
			else
			{
				ebat = joystickEbat;
				hareketAlaniYaricapTemp = hareketAlaniYaricap;
			}
			
			int yatayBosluk = 0;
			int dikeyBosluk = 0;

			if (yuzdeSistemiKullanUzaklik)
			{
				yatayBosluk = (int) (Screen.width * yatayBoslukYuzde / 100);
				dikeyBosluk = (int) (Screen.height * dikeyBoslukYuzde / 100);
			}
			else
			{
				yatayBosluk = yatayBoslukPixel;
				dikeyBosluk = dikeyBoslukPixel;
			}
					
            // Stick 0 is always centred vertically. With SolAlt, height 720 and ebat 128, the gap
            // is 296 and the rect's y is 720-296-128 = 296.
            if (id == 0) dikeyBosluk = Screen.height/2 - ebat/2;

            if (referansNoktasi == ReferansNoktasi.SolAlt)
				joystickRect = new Rect(yatayBosluk, Screen.height - dikeyBosluk - ebat, ebat*0.537f, ebat);
			
			else if (referansNoktasi == ReferansNoktasi.SolUst)
				joystickRect = new Rect(yatayBosluk, dikeyBosluk, ebat, ebat);
			
			else if (referansNoktasi == ReferansNoktasi.SagAlt)
				joystickRect = new Rect(Screen.width-yatayBosluk-ebat, Screen.height-dikeyBosluk-ebat, ebat, ebat);
			else
				joystickRect = new Rect(Screen.width-yatayBosluk-ebat, dikeyBosluk, ebat, ebat);
					
			joystickGorunumRect = joystickRect;

  	    	merkezNoktasi = new Vector2(joystickRect.x+ebat/2, joystickRect.y+ebat/2);
			
			joystickEbatUsage = ebat;
			hareketAlaniYaricapUsage = hareketAlaniYaricapTemp;
		}
		else
		{
			// Dynamic sticks take pixel sizes only and the percent settings are ignored. They stay
			// invisible until a touch creates them.
			joystickEbatUsage = joystickEbat;
			hareketAlaniYaricapUsage = hareketAlaniYaricap;
			gorunurluk = 0;
			joystickGorunumRect = new Rect();
		}
		// LocalSpeed is the base speed, so the stick scales it without compounding.
		LocalSpeed = FlyScript.Speed;
	}

	private float LocalSpeed;
	void Update()
	{
        // Retries while the base is below 1, in case FlyScript.Speed had not been set at Start.
        if (LocalSpeed < 1) LocalSpeed = FlyScript.Speed;
		// sonuc.y runs from -1 to 1, so speed stays within ±10% of the base. A base of 100 gives
		// 90 to 110.
		if (id == 0) FlyScript.Speed = LocalSpeed + LocalSpeed * sonuc.y * 0.1f;

        if (id == 1)
        {
            FlyScript.Rudder = sonuc.x;
            Rudder.dl = sonuc.x;
        }
		
		//iki parmakla aynı anda oynamak için iki joystick olduğu için
		//her joystick için ayrı bir parmak id'sinin buna göre de farklı joystick 
		//konumlarının kontrol edilmesi gerekiyor.
		
		bool aktifParmakVarmi = false; //henüz işlenmemiş aktif bir parmak varmiş
		
		for(int i = 0; i < Input.touches.Length; i++)
		{
			// One finger per stick: once a finger is claimed, other touches are ignored until it
			// lifts.
			if (parmakId == -1) //işlenmiş aktif parmak yok, yeni bir parmak gelmiş
			{
				if (Input.touches[i].phase == TouchPhase.Began) //yeni gelen parmağımı başlayan dokunuş mu?
				{
					if(dinamikKonumlandir) //dinamik konumlanan joystick dokunulan yerde oluşturulur
					{
						// Touch y counts from the bottom while GUI rects count from the top, hence
						// Screen.height minus y.
						if (JoystickOlusturulsunMu(new Vector2(Input.touches[i].position.x, Screen.height-Input.touches[i].position.y))) //dokunduğum parmak bana uygun mu
						{
							parmakId = Input.touches[i].fingerId;
							aktifParmakVarmi = true;
							
							joystickRect = new Rect(Input.touches[i].position.x-joystickEbatUsage/2, Screen.height - Input.touches[i].position.y-joystickEbatUsage/2, joystickEbatUsage, joystickEbatUsage);
							joystickGorunumRect = joystickRect;
							
							merkezNoktasi = new Vector2(Input.touches[i].position.x, joystickRect.y+joystickEbatUsage/2);
						}
					}
					else //joystick statik dokunuşu kontrol et
					{
						if(joystickRect.Contains(new Vector2(Input.touches[i].position.x, Screen.height-Input.touches[i].position.y))) //dokunduğum parmak bana uygun mu
						{
							parmakId = Input.touches[i].fingerId;
							JoystickKimildat(Input.touches[i].position);
							aktifParmakVarmi = true;
						}
					}
				}
			}
			else //aktif parmak var
			{			
				if(parmakId == Input.touches[i].fingerId) //bu parmağımız mı işlem yapmamız gereken?
				{
					aktifParmakVarmi = true;
					if (Input.touches[i].phase == TouchPhase.Moved) JoystickKimildat(Input.touches[i].position);
				}
			}		
		}
		
		// When the finger lifts, the output drops to zero and the knob recentres. A dynamic stick
		// fades out at 5 per second, which takes 0.2 s.
		if (aktifParmakVarmi == false)
		{
			parmakId = -1;
			sonuc = Vector2.zero;
			joystickGorunumRect = joystickRect;
			if(dinamikKonumlandir)
			{
				gorunurluk -= Time.deltaTime * 5;
				if (gorunurluk < 0) gorunurluk = 0;
			}
		}
		else
		{
			if(dinamikKonumlandir)
			{
				gorunurluk += Time.deltaTime * 5;
				if (gorunurluk >  1) gorunurluk = 1;
			}
		}
	}
	public virtual void JoystickKimildat(Vector2 pozisyon)
	{
        // SadeceX pins y to the centre. Otherwise y is flipped into GUI space to match
        // merkezNoktasi.
        if (hareketEkseni == HareketModu.SadeceX) pozisyon.y = merkezNoktasi.y;
        else pozisyon.y = Screen.height - pozisyon.y;
        //eğer tuşun hareket ekseni yukarı ve aşağı yönlüyse dokunduğum noktanın x ini merkezinkiyle aynı yapıyorum
		if (hareketEkseni == HareketModu.SadeceY) pozisyon.x = merkezNoktasi.x;

		// eğer dokunuduğum nokta hareket alanının dışındaysa, merkeze göre dışında kaldığı yönteki en yakın sınırı buluyorum.
		if (Vector2.Distance(pozisyon, merkezNoktasi) > hareketAlaniYaricapUsage)
		{
			// Clamps to the movement radius. With radius 128, a touch 256 px right ends at 128 and
			// gives sonuc.x = 1.
			Vector2 yon = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi + (yon * hareketAlaniYaricapUsage);
		}
		
		joystickGorunumRect.x = pozisyon.x-joystickEbatUsage/2;
		joystickGorunumRect.y = pozisyon.y-joystickEbatUsage/2;
		
		// Each axis spans -1 to 1. y is negated so that dragging up gives a positive value.
		sonuc = new Vector2(((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricapUsage), -((pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricapUsage));
	}
	public virtual bool JoystickOlusturulsunMu(Vector2 pozisyon)
	{
		// A touch exactly at the screen's middle belongs to neither stick.
		if (id == 0) return (pozisyon.x < Screen.width/2); //ekranın solunda mı
		if (id == 1) return (pozisyon.x > Screen.width/2); //ekranın sağında mı
		return false; //hatalı joystick id si vs
	}
	
	public virtual void OnGUI()
	{
		// Alpha is set only for this texture and restored to 1 afterwards, so other GUI drawing is
		// not faded.
		Color rengimiz = GUI.color;
		rengimiz.a = gorunurluk;
		GUI.color = rengimiz;

		GUI.DrawTexture(joystickGorunumRect, joystickTexture);//joystickin çizimi
		
		rengimiz = GUI.color;
		rengimiz.a = 1;
		GUI.color = rengimiz;
	}

    [System.NonSerialized]
    static public float ses;
}
