<?php
// Stand-in for the company's web server: the goods, each id|name, joined by <>.
require __DIR__ . '/../../duLieu.php';

echo implode('<>', docBanGhi('hanghoa.txt'));
