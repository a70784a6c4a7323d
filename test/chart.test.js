const { test } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const { chromium } = require('playwright-core');

const url = 'http://127.0.0.1:8080/src/quxiantu.aspx';

test('clicking Button1 draws the purchase trend chart', async () => {
  const site = spawn('./start', { cwd: `${__dirname}/..`, detached: true, stdio: 'ignore' });
  let browser;
  try {
    // The host compiles the page on its first request.
    for (let i = 0; !(await fetch(url).then(r => r.ok, () => false)); i++) {
      assert.ok(i < 120, 'the site did not answer');
      await new Promise(r => setTimeout(r, 1000));
    }
    browser = await chromium.launch({
      executablePath: '/usr/bin/chromium',
      args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking',
        '--disable-component-update', '--disable-sync', '--no-first-run'],
    });
    const page = await browser.newPage();
    await page.goto(url);
    await page.click('#Button1');
    await page.waitForSelector('#container .highcharts-series path');
    const chart = await page.evaluate(() => {
      const c = Highcharts.charts.find(Boolean);
      return { title: c.title.textStr, labels: c.xAxis[0].categories, data: c.series[0].points.map(p => p.y) };
    });
    assert.deepStrictEqual(chart, {
      title: '采购物料趋势', labels: ['11-30', '12-02', '12-03'], data: [6000, 500, 1000],
    });
  } finally {
    if (browser) await browser.close();
    process.kill(-site.pid);
  }
});
