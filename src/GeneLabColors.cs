using UnityEngine;

public class GeneLabColors : MonoBehaviour {

	public BigGene bg;
	public MeshRenderer[] renderers;
	public Color green = Color.green;
	public Color red = Color.red;
	public Color blue = Color.blue;

	// Use this for initialization
	void Start () {
		Saver S = Saver.instance;
		string gene = S.GetGene();
		
		int red = 0;
		int green = 0;
		int blue = 0;
		
		renderers = GetComponentsInChildren<MeshRenderer>();
		for(int i=0; i< ( gene.Length>100 ? 100 : gene.Length); i++ )
		{
			switch (gene[i]) {
			case 'r':
				renderers[i].material.SetColor("_Color", this.red);
				red++;
				break;
			case 'g':
				renderers[i].material.SetColor("_Color", this.green);
				green++;
				break;
			case 'b':
				renderers[i].material.SetColor("_Color", this.blue);
				blue++;
				break;
			default:
				renderers[i].material.SetColor("_Color", Color.yellow);
				break;
			}
			if((i+1)%5==0 )
			{
				if(red>green && red>blue)
				{
					bg.SetBigBallColor((i+1) / 5, this.red);					
				}
				else if(green>blue && green>red)
				{
					bg.SetBigBallColor((i+1) / 5, this.green);					
				}
				else if(blue>red && blue>green)
				{
					bg.SetBigBallColor((i+1) / 5, this.blue);					
				}
				else
				{
					bg.SetBigBallColor((i+1) / 5, this.blue);					
				}
				red=0;
				green=0;
				blue=0;
			}
		}
	}
	

}
