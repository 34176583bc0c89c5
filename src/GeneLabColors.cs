/*
 * Colors the child mesh renderers from the saved gene string, one character per renderer for up to
 * 100 characters. For each group of five characters it tells the BigGene which color held a strict
 * majority, and ties fall back to blue.
 */
using UnityEngine;

public class GeneLabColors : MonoBehaviour {

	public BigGene bg;
	public MeshRenderer[] renderers;
	public Color green = Color.green;
	public Color red = Color.red;
	public Color blue = Color.blue;

	// Use this for initialization
	void Start () {
		string gene = Saver.instance.GetGene();
		
		int redCount = 0;
		int greenCount = 0;
		int blueCount = 0;
		
		renderers = GetComponentsInChildren<MeshRenderer>();
		// Only the first 100 characters are read, and renderers[i] is indexed directly, so there
		// must be at least as many renderers as characters read.
		for(int i=0; i< ( gene.Length>100 ? 100 : gene.Length); i++ )
		{
			// Unknown characters show yellow but count toward no color.
			switch (gene[i]) {
			case 'r':
				renderers[i].material.SetColor("_Color", this.red);
				redCount++;
				break;
			case 'g':
				renderers[i].material.SetColor("_Color", this.green);
				greenCount++;
				break;
			case 'b':
				renderers[i].material.SetColor("_Color", this.blue);
				blueCount++;
				break;
			default:
				renderers[i].material.SetColor("_Color", Color.yellow);
				break;
			}
			// After every fifth character the group's counts pick the big ball color, with
			// characters 0–4 giving index 1 and 5–9 giving index 2. For example, "rrgbb" has no
			// strict leader, so the else branch picks blue.
			if((i+1)%5==0 )
			{
				if(redCount>greenCount && redCount>blueCount)
				{
					bg.SetBigBallColor((i+1) / 5, this.red);					
				}
				else if(greenCount>blueCount && greenCount>redCount)
				{
					bg.SetBigBallColor((i+1) / 5, this.green);					
				}
				else if(blueCount>redCount && blueCount>greenCount)
				{
					bg.SetBigBallColor((i+1) / 5, this.blue);					
				}
				else
				{
					bg.SetBigBallColor((i+1) / 5, this.blue);					
				}
				redCount=0;
				greenCount=0;
				blueCount=0;
			}
		}
	}
	

}
